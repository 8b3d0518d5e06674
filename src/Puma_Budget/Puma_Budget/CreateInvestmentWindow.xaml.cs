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
            int amount = int.Parse(AmountTextBox.Text);
            float marketVal = float.Parse(MarketValueTextBox.Text);
            MainWindow mw = (MainWindow)Application.Current.MainWindow;
            mw.RecieveNewInvestment(MarketSymbolTextBox.Text, amount, marketVal);
            this.Close();
        }
    }
}
