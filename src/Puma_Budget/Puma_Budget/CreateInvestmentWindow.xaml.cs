using System.Windows;
using System.Windows.Controls;

namespace Puma_Budget
{
    /// <summary>
    /// Interaction logic for CreateInvestmentWindow.xaml
    /// </summary>
    public partial class CreateInvestmentWindow : Window
    {
        public CreateInvestmentWindow()
        {
            InitializeComponent();
        }

        private void SubmitNewInvestmentBtn_Click(object sender, RoutedEventArgs e)
        {
            //To let the user enter new stock they bought in to the list and know what they've asked
            if (!int.TryParse(AmountTextBox.Text, out int amount) || !float.TryParse(MarketValueTextBox.Text, out float marketVal))
            {
                // Returning leaves this window open with the user's input, so nothing is sent
                // until both fields parse.
                MessageBox.Show("Please enter a whole number for the amount and a number for the market value.");
                return;
            }
            // The cast assumes the application's main window is a MainWindow; any other window
            // type throws InvalidCastException here.
            MainWindow mw = (MainWindow)Application.Current.MainWindow;
            mw.RecieveNewInvestment(MarketSymbolTextBox.Text, amount, marketVal);
            this.Close();
        }
    }
}
