/*
 * Runs the budget's main window. The constructor loads stored data through Ted and copies the
 * transactions, stocks and three goals into theUser. It then asks theUser for its monthly figures
 * and builds the pie and bar series that the XAML binds to once DataContext is set. Each page
 * button first calls closeAllUIElements, which writes the working lists and goals back through Ted
 * and hides every page control, and then shows its own controls. Edits arrive through
 * ReceiveTransaction and RecieveNewInvestment, which read updatingIndex, set by the add buttons,
 * to decide between appending and editing a row in place.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;

namespace Puma_Budget
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //===========Function Variables==============
        //Player Yahoo data request result stored here
        public string YahooDataResult = "";
        /// <summary>
        /// Holds the lists and goals that the charts and tables read; the constructor points its
        /// GetTransactions and GetStocks at the working lists below.
        /// </summary>
        public UserAccount theUser = new UserAccount();
        /// <summary>
        /// Working ledger list. Its order must match the rows of LedgerTable, because edits and
        /// removals index it with the table's SelectedIndex; each fill method replaces it with
        /// theUser.GetTransactions.
        /// </summary>
        private List<Transaction> userTrans = new List<Transaction>();
        /// <summary>
        /// Working stock list, indexed by InvestmentTable's SelectedIndex the same way;
        /// fillInvestments replaces it with theUser.GetStocks.
        /// </summary>
        private List<Stock> userStock = new List<Stock>();
        private XMLManager Ted = new XMLManager();
        /// <summary>
        /// -1 means the next received item is new; any other value is the row to edit. The ledger
        /// and investment editors share this one field, and each add button resets it to -1 before
        /// checking its own table's selection.
        /// </summary>
        public int updatingIndex = -1;
        /// <summary>
        /// Lets the filter box's first choice refill the ledger only while the ledger page is
        /// showing; closeAllUIElements clears it.
        /// </summary>
        public bool LedgerPageVisible = false;

        //pie chart data source
        public SeriesCollection DoughyCollection { get; set; }
        /// <summary>
        /// Two column series, goals first and actual second, each holding three values in the
        /// Saving, Spending, Investing order of Labels.
        /// </summary>
        public SeriesCollection BarSeries { get; set; }
        public string[] Labels { get; set; }
        /// <summary>
        /// Formats the bar chart's values as currency with "C", so 1500 shows as $1,500.00 under an
        /// en-US culture.
        /// </summary>
        public Func<double, string> Formatter { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            // Must run before the loops, which read Ted.UserDB.
            Ted.LoadUserData();

            // Copies each stored transaction into a new Transaction, so the working list holds its
            // own objects.
            for (int x = 0; x < Ted.UserDB.transactionList.Count; x++)
            {
                Transaction theTrans = new Transaction(Ted.UserDB.transactionList[x].Type, Ted.UserDB.transactionList[x].GetName,
                    Ted.UserDB.transactionList[x].Amount, Ted.UserDB.transactionList[x].GetFullDate, Ted.UserDB.transactionList[x].GetDesc);
                userTrans.Add(theTrans);
            }
            for (int x = 0; x < Ted.UserDB.StockList.Count; x++)
            {
                Stock theStock = new Stock(Ted.UserDB.StockList[x].GetInvestName, 
                    Ted.UserDB.StockList[x].GetStockCount, Ted.UserDB.StockList[x].GetMarketValue, Ted.UserDB.StockList[x].GetInvestWorth);
                userStock.Add(theStock);
            }

            theUser.GetTransactions = userTrans;
            theUser.GetStocks = userStock;

            // Goal slots 0, 1 and 2 are saving, spending and investing; closeAllUIElements writes
            // them back to the same slots.
            theUser.GetSavingGoal = Ted.UserDB.UserGoals[0];
            theUser.GetSpendingGoal = Ted.UserDB.UserGoals[1];
            theUser.GetInvestingGoal = Ted.UserDB.UserGoals[2];


            //======= User Interface Controls =========================

            theUser.MonthlyReport();

            // Each slice holds one ObservableValue, so HomeBtn_Click can change the value in place
            // and the chart redraws. Slots 0, 1 and 2 of GetMonthlyOutput feed Income, Expenses
            // and Investments.
            DoughyCollection = new SeriesCollection
            {
                new PieSeries
                {
                    Title = "Income",
                    Values = new ChartValues<ObservableValue> { new ObservableValue(theUser.GetMonthlyOutput[0]) },
                    DataLabels = true,
                },

                new PieSeries
                {
                    Title = "Expenses",
                    Values = new ChartValues<ObservableValue> { new ObservableValue(theUser.GetMonthlyOutput[1]) },
                    DataLabels = true,
                },

                new PieSeries
                {
                    Title = "Investments",
                    Values = new ChartValues<ObservableValue> { new ObservableValue(theUser.GetMonthlyOutput[2]) },
                    DataLabels = true,
                    
                }
            };

            BarSeries = new SeriesCollection();
            BarSeries.Add(new ColumnSeries
            {
                Title = "Goals",
                Values = new ChartValues<double> { theUser.GetSavingGoal, theUser.GetSpendingGoal, theUser.GetInvestingGoal },
            });

            // Uses the same three output slots as the pie, in the same order as the goal column.
            BarSeries.Add(new ColumnSeries
            {
                Title = "Actual",
                Values = new ChartValues<double> { theUser.GetMonthlyOutput[0], theUser.GetMonthlyOutput[1], theUser.GetMonthlyOutput[2] },
            });

            //bar chart axes: the three columns, and money on the values
            Labels = new[] { "Saving", "Spending", "Investing" };
            Formatter = value => value.ToString("C");

            // Sets DataContext only after every bound property has its value; these properties
            // raise no change notice, so the bindings read whatever is set at this point.
            Doughy();

            // Shows the loaded goals so UpdateGoalsBtn_Click starts from the current values.
            SavingGoalTextBox.Text = theUser.GetSavingGoal.ToString();
            SpendingGoalTextBox.Text = theUser.GetSpendingGoal.ToString();
            InvestGoalTextBox.Text = theUser.GetInvestingGoal.ToString();
        }
        //============ User Interface Elements ========================
        public void Doughy()
        {
            // Makes the window itself the binding source for DoughyCollection, BarSeries, Labels
            // and Formatter; HomeBtn_Click calls it again after replacing the bar values.
            DataContext = this;
        }

        //==================Function===================

        public string GetData()
        {
            YahooDataResult = "";

            return "";
        }

        //************************ Ledger Buttons **************************88
        private void AddTransactionBtn_Click(object sender, RoutedEventArgs e)
        {
            CreateTransactionWindow newWind = new CreateTransactionWindow();
            //a new transaction unless a row is picked for editing
            updatingIndex = -1;
            // -1 means no row is chosen, so the window opens blank and the entry is added as new.
            if (LedgerTable.SelectedIndex != -1)
            {
                updatingIndex = LedgerTable.SelectedIndex;
                newWind.TransNameTextBox.Text = userTrans[updatingIndex].GetName;
                newWind.TransAmountTextBox.Text = userTrans[updatingIndex].Amount.ToString();
                newWind.TransDateTextBox.Text = userTrans[updatingIndex].GetFullDate;
                newWind.TransDescTextBox.Text = userTrans[updatingIndex].GetDesc;
                // Maps the type to the window's combo box: income to 0, expense to 1, any other
                // type to 2.
                if (userTrans[updatingIndex].Type == Transaction.TransactionType.income)
                {
                    newWind.TransTypeComboBox.SelectedIndex = 0;
                }
                else if (userTrans[updatingIndex].Type == Transaction.TransactionType.expense)
                {
                    newWind.TransTypeComboBox.SelectedIndex = 1;
                }
                else
                {
                    newWind.TransTypeComboBox.SelectedIndex = 2;
                }
            }
            // Show is not modal, so this returns at once; updatingIndex has to keep its value
            // until the entered transaction comes back.
            newWind.Show();
        }

        public void ReceiveTransaction(Transaction.TransactionType typ, string nme, string amt, string dte, string desc)
        {
            // float.Parse throws FormatException on text that is not a number, so nothing is added
            // or changed then; "12.50" becomes 12.5.
            float myamt = float.Parse(amt);
            // -1 appends through theUser. Otherwise the fields of the row chosen when the window
            // opened are overwritten, and the index is reset so the next entry appends.
            if (updatingIndex == -1)
            {
                theUser.AddTransaction(typ, nme, myamt, dte, desc);
            }
            else
            {
                userTrans[updatingIndex].GetName = nme;
                userTrans[updatingIndex].Type = typ;
                userTrans[updatingIndex].GetFullDate  = dte;
                userTrans[updatingIndex].Amount = myamt;
                userTrans[updatingIndex].GetDesc = desc;
                updatingIndex = -1;
            }
            // Redraws the whole ledger from theUser's list rather than patching one row.
            fillTransactions();
        }

        /// <summary>
        /// An edit sets worth to count times market value, so 10 shares at 2.5 give 25.
        /// </summary>
        public void RecieveNewInvestment(string nme, int amt, float mktval)
        {
            if (updatingIndex == -1)
            {
                theUser.AddStock(nme, amt, mktval);
            }
            else
            {
                userStock[updatingIndex].GetInvestName = nme;
                userStock[updatingIndex].GetStockCount = amt;
                userStock[updatingIndex].GetMarketValue = mktval;
                userStock[updatingIndex].GetInvestWorth = amt * mktval;
                // A count of zero drops the stock instead of keeping an empty row.
                if (userStock[updatingIndex].GetStockCount == 0)
                {
                    userStock.RemoveAt(updatingIndex);
                }
                updatingIndex = -1;
            }
            fillInvestments();
        }

        /// <summary>
        /// Rebuilds the table from theUser.GetStocks in list order, so table row n is userStock[n].
        /// </summary>
        public void fillInvestments()
        {
            userStock = theUser.GetStocks;
            InvestmentTable.Items.Clear();
            for (int x = 0; x < userStock.Count; x++)
            {
                InvestmentTable.Items.Add(userStock[x]);
            }
        }

        /// <summary>
        /// Adds every transaction in list order, which keeps the table's rows aligned with
        /// userTrans indexes for editing and removal.
        /// </summary>
        public void fillTransactions()
        {
            userTrans = theUser.GetTransactions;
            LedgerTable.Items.Clear();
            for(int x = 0; x < userTrans.Count; x++)
            {
                LedgerTable.Items.Add(userTrans[x]);
            }
        }

        /// <summary>
        /// Shows only income rows. Their table positions no longer match userTrans indexes, and the
        /// selection handler hides Add and Remove while a filter is shown.
        /// </summary>
        public void fillIncomeTransactions()
        {
            userTrans = theUser.GetTransactions;
            LedgerTable.Items.Clear();
            for (int x = 0; x < userTrans.Count; x++)
            {
                if(userTrans[x].Type == Transaction.TransactionType.income )
                    LedgerTable.Items.Add(userTrans[x]);
            }
        }

        public void fillExpenseTransactions()
        {
            userTrans = theUser.GetTransactions;
            LedgerTable.Items.Clear();
            for (int x = 0; x < userTrans.Count; x++)
            {
                if (userTrans[x].Type == Transaction.TransactionType.expense)
                    LedgerTable.Items.Add(userTrans[x]);
            }
        }

        public void fillInvestmentTransactions()
        {
            // Reads into a local list, so the userTrans field keeps its earlier value here.
            List<Transaction> userTrans = theUser.GetTransactions;
            LedgerTable.Items.Clear();
            for (int x = 0; x < userTrans.Count; x++)
            {
                if (userTrans[x].Type == Transaction.TransactionType.investment)
                    LedgerTable.Items.Add(userTrans[x]);
            }
        }

        private void SelectTransTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 0 shows all, 1 income, 2 expense and 3 investment. Choice 0 acts only while the
            // ledger page is visible, so setting it while the page is hidden changes nothing.
            if(SelectTransTypeComboBox.SelectedIndex == 0 && LedgerPageVisible)
            {
                RemoveTransactionBtn.Visibility = Visibility.Visible;
                AddTransactionBtn.Visibility = Visibility.Visible;
                fillTransactions();
            }else if (SelectTransTypeComboBox.SelectedIndex == 1)
            {
                fillIncomeTransactions();
                RemoveTransactionBtn.Visibility = Visibility.Hidden;
                AddTransactionBtn.Visibility = Visibility.Hidden;
            }else if (SelectTransTypeComboBox.SelectedIndex == 2)
            {
                fillExpenseTransactions();
                RemoveTransactionBtn.Visibility = Visibility.Hidden;
                AddTransactionBtn.Visibility = Visibility.Hidden;
            }
            else if (SelectTransTypeComboBox.SelectedIndex == 3)
            {
                fillInvestmentTransactions();
                RemoveTransactionBtn.Visibility = Visibility.Hidden;
                AddTransactionBtn.Visibility = Visibility.Hidden;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            theUser.MonthlyReport();
            // Slot 0 is income and slot 1 is expenses, as in the pie chart.
            MessageBox.Show(theUser.GetMonthlyOutput[0].ToString() + "and expenses" + theUser.GetMonthlyOutput[1].ToString());
        }

        private void RemoveTransactionBtn_Click(object sender, RoutedEventArgs e)
        {
            // No row is selected, so there is nothing to remove.
            if (LedgerTable.SelectedIndex == -1)
            {
                return;
            }
            // Removes the list entry first, while the row is still selected, and then removes the
            // same row from the table, so both keep the same order.
            userTrans.RemoveAt(LedgerTable.SelectedIndex);
            // Hands the shortened list back to theUser so its reports see the removal.
            theUser.GetTransactions = userTrans;
            LedgerTable.Items.Remove(LedgerTable.SelectedItem);
        }

        private void LedgerBtn_Click(object sender, RoutedEventArgs e)
        {
            // Saves data and hides every page before the ledger controls are shown.
            closeAllUIElements();
            LedgerPageVisible = true;

            // Set after LedgerPageVisible, so the selection handler, if it fires, takes the
            // show-all branch.
            SelectTransTypeComboBox.SelectedIndex = 0;
            fillTransactions();
            SelectTransTypeComboBox.Visibility = Visibility.Visible;
            LedgerTable.Visibility = Visibility.Visible;
            RemoveTransactionBtn.Visibility = Visibility.Visible;
            AddTransactionBtn.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Writes the working data back in two saves, transactions first and then stocks with
        /// goals. Each store list is cleared before refilling, so it holds only current entries
        /// without duplicates.
        /// </summary>
        private void closeAllUIElements()
        {
            //saving user data before changing pages
            Ted.UserDB.transactionList.Clear();
            for (int x = 0; x < userTrans.Count; x++)
            {
                Ted.UserDB.transactionList.Add(userTrans[x]);
            }
            // This save covers only the transactions; the one below also covers stocks and goals.
            Ted.SaveUserData();

            Ted.UserDB.StockList.Clear();
            for (int x = 0; x < userStock.Count; x++)
            {
                Ted.UserDB.StockList.Add(userStock[x]);
            }
            Ted.UserDB.UserGoals[0] = theUser.GetSavingGoal;
            Ted.UserDB.UserGoals[1] = theUser.GetSpendingGoal;
            Ted.UserDB.UserGoals[2] = theUser.GetInvestingGoal;
            Ted.SaveUserData();

            // Hides the controls of every page; each page button then shows its own.
            LedgerPageVisible = false;
            SelectTransTypeComboBox.Visibility = Visibility.Hidden;
            LedgerTable.Visibility = Visibility.Hidden;
            RemoveTransactionBtn.Visibility = Visibility.Hidden;
            AddTransactionBtn.Visibility = Visibility.Hidden;
            DoughnutBoy.Visibility = Visibility.Hidden;
            InvestmentTable.Visibility = Visibility.Hidden;
            AddInvestmentBtn.Visibility = Visibility.Hidden;
            SavingGoalLabel.Visibility = Visibility.Hidden;
            SpendingGoalLabel.Visibility = Visibility.Hidden;
            InvestingLabel.Visibility = Visibility.Hidden;
            SpendingGoalTextBox.Visibility = Visibility.Hidden;
            SavingGoalTextBox.Visibility = Visibility.Hidden;
            InvestGoalTextBox.Visibility = Visibility.Hidden;
            UpdateGoalsBtn.Visibility = Visibility.Hidden;
            BarChart.Visibility = Visibility.Hidden;
        }

        private void HomeBtn_Click(object sender, RoutedEventArgs e)
        {
            closeAllUIElements();
            // Recomputes the monthly figures after any ledger edits, then sets each slice's value
            // in place, with x from 0 to 2 matching Income, Expenses and Investments.
            theUser.MonthlyReport();
            //hand this month's figures and the goals to the charts
            for (int x = 0; x < 3; x++)
            {
                ((ObservableValue)DoughyCollection[x].Values[0]).Value = theUser.GetMonthlyOutput[x];
            }
            // The bar series get new ChartValues lists, unlike the pie, whose values are edited in
            // place.
            BarSeries[0].Values = new ChartValues<double> { theUser.GetSavingGoal, theUser.GetSpendingGoal, theUser.GetInvestingGoal };
            BarSeries[1].Values = new ChartValues<double> { theUser.GetMonthlyOutput[0], theUser.GetMonthlyOutput[1], theUser.GetMonthlyOutput[2] };
            Doughy();
            DoughnutBoy.Visibility = Visibility.Visible;
            // Forces the doughnut chart to redraw now that it is visible with new values.
            DoughnutBoy.Update(true, true);
            SavingGoalTextBox.Text = theUser.GetSavingGoal.ToString();
            SpendingGoalTextBox.Text = theUser.GetSpendingGoal.ToString();
            InvestGoalTextBox.Text = theUser.GetInvestingGoal.ToString();
            SavingGoalLabel.Visibility = Visibility.Visible;
            SpendingGoalLabel.Visibility = Visibility.Visible;
            InvestingLabel.Visibility = Visibility.Visible;
            SpendingGoalTextBox.Visibility = Visibility.Visible;
            SavingGoalTextBox.Visibility = Visibility.Visible;
            InvestGoalTextBox.Visibility = Visibility.Visible;
            UpdateGoalsBtn.Visibility = Visibility.Visible;
            BarChart.Visibility = Visibility.Visible;
        }

        private void InvestmentsBtn_Click(object sender, RoutedEventArgs e)
        {
            closeAllUIElements();
            InvestmentTable.Visibility = Visibility.Visible;
            AddInvestmentBtn.Visibility = Visibility.Visible;
            fillInvestments();
        }

        private void StockMarketBtn_Click(object sender, RoutedEventArgs e)
        {
            // Only saves and hides the other pages; no controls are shown here.
            closeAllUIElements();
        }

        private void AddInvestmentBtn_Click(object sender, RoutedEventArgs e)
        {
            CreateInvestmentWindow newWind = new CreateInvestmentWindow();
            //a new investment unless a row is picked for editing
            updatingIndex = -1;
            // With no investment row selected, the window opens blank and the entry is added as a
            // new stock.
            if (InvestmentTable.SelectedIndex != -1)
            {
                updatingIndex = InvestmentTable.SelectedIndex;
                newWind.MarketSymbolTextBox.Text = userStock[updatingIndex].GetInvestName;
                newWind.AmountTextBox.Text = userStock[updatingIndex].GetStockCount.ToString();
                newWind.MarketValueTextBox.Text = userStock[updatingIndex].GetMarketValue.ToString();
            }
            newWind.Show();
        }

        private void InvestmentTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Goals change only if all three boxes parse; "250" becomes 250, and "abc" in any box
        /// leaves all goals as they were. New goals reach Ted only at the next closeAllUIElements.
        /// </summary>
        private void UpdateGoalsBtn_Click(object sender, RoutedEventArgs e)
        {
            //keep the old goals unless all three are numbers
            if (!float.TryParse(SavingGoalTextBox.Text, out float saving) || !float.TryParse(SpendingGoalTextBox.Text, out float spending)
                || !float.TryParse(InvestGoalTextBox.Text, out float investing))
            {
                MessageBox.Show("Please enter a number for each goal.");
                return;
            }
            theUser.GetSavingGoal = saving;
            theUser.GetSpendingGoal = spending;
            theUser.GetInvestingGoal = investing;
        }
    }
}
