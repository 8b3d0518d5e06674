using System;
using System.Windows;
using System.Windows.Controls;

namespace Puma_Budget
{
    /// <summary>
    /// Interaction logic for CreateTransactionWindow.xaml
    /// </summary>
    public partial class CreateTransactionWindow : Window
    {
        public CreateTransactionWindow()
        {
            // InitializeComponent must run before the text box is touched. The MM/dd/yyyy default
            // matches the fixed character positions Transaction reads the month and year from.
            InitializeComponent();

            //auto input the current date for the transaction
            TransDateTextBox.Text = DateTime.Now.ToString("MM/dd/yyyy");
        }

        //Get the type of transaction the user inputd
        public Transaction.TransactionType getType()
        {
            // Index 0 is income and 1 is expense. Any other index, including -1 when nothing is
            // selected, falls through to investment.
            int index = TransTypeComboBox.SelectedIndex;
            if (index == 0)
            {
                return Transaction.TransactionType.income;
            }
            else if (index == 1)
            {
                return Transaction.TransactionType.expense;
            }
            else
            {
                return Transaction.TransactionType.investment;
            }
        }

        private void SubmitTransBtn_Click(object sender, RoutedEventArgs e)
        {
            //To let the user enter a new transaction in to the list and know what they've asked
            Transaction.TransactionType type = getType();
            string name = TransNameTextBox.Text;
            string amount = TransAmountTextBox.Text;
            string dte = TransDateTextBox.Text;
            string desc = TransDescTextBox.Text;
            // Only the amount is checked, and the text itself is passed on rather than the parsed
            // value.
            if (!float.TryParse(amount, out _))
            {
                MessageBox.Show("Please enter a number for the amount.");
                return;
            }
            MainWindow mw = (MainWindow)Application.Current.MainWindow;
            mw.ReceiveTransaction(type, name, amount, dte, desc);
            this.Close();
        }
    }
}
