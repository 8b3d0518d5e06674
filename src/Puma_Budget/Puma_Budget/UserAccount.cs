/*
 * Keeps one user's transactions, owned stocks and three goal figures, and builds a current-month
 * summary from the transactions. AddTransaction and AddStock build Transaction and Stock objects
 * from raw values and append them. The list properties expose the underlying lists and can also
 * replace them. MonthlyReport must run before GetMonthlyOutput is read, because only that call
 * fills the array; otherwise it holds zeros or the previous results.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Puma_Budget
{
    //This script will hold all the details of the user, transaction history, investments, goals, etc
    public class UserAccount
    {
        //these are the goals
        private float savingGoal;
        private float spendingTarget;
        private float investingTarget;

        List<Stock> ownedStock = new List<Stock>();

        List<Transaction> myTransactions = new List<Transaction>();

        //For report
        private float[] monthlyReportOutput = new float[3];

        public UserAccount()
        {
            savingGoal = 0;
            spendingTarget = 0;
            investingTarget = 0;
        }

        /// <summary>
        /// Zeroes the three slots, then adds each transaction from the current month and year to
        /// slot 0 if it is income, slot 1 if it is an expense, or slot 2 otherwise.
        /// </summary>
        public void MonthlyReport()
        {
            //reset
            monthlyReportOutput[0] = 0;
            monthlyReportOutput[1] = 0;
            monthlyReportOutput[2] = 0;

            //Income, spending, investing
            for (int i = 0; i < myTransactions.Count(); i++)
            {
                // Month and year are cut from the date text by position, which assumes the
                // MM/dd/yyyy layout; a shorter string makes Substring throw. For example, this
                // month's income 200 and expense 80 give {200, 80, 0}.
                if (myTransactions[i].GetMonth().Equals(DateTime.Now.ToString("MM")) && myTransactions[i].GetYear().Equals(DateTime.Now.ToString("yyyy")))
                {
                    if (myTransactions[i].Type == Transaction.TransactionType.income)
                        monthlyReportOutput[0] += myTransactions[i].Amount;
                    else if (myTransactions[i].Type == Transaction.TransactionType.expense)
                        monthlyReportOutput[1] += myTransactions[i].Amount;
                    else
                        monthlyReportOutput[2] += myTransactions[i].Amount;
                }
            }
        }


        /// <summary>
        /// The date text is stored without validation, and MonthlyReport later relies on its
        /// layout.
        /// </summary>
        public void AddTransaction(Transaction.TransactionType typ, string nme, float amt, string dte, string desc)
        {
            //Generate a new transaction and adding it to the list of transactions
            Transaction new_trans = new Transaction(typ, nme, amt, dte, desc);
            myTransactions.Add(new_trans);
        }

        /// <summary>
        /// The total is fixed at creation as a float product, for example 4 shares at 12.5 give 50.
        /// </summary>
        public void AddStock(string name, int amt, float marketval)
        {
            float total = amt * marketval;
            Stock new_stock = new Stock(name, amt, marketval, total);
            ownedStock.Add(new_stock);
        }

        /// <summary>
        /// The setter swaps in a whole new list; later adds go to that list.
        /// </summary>
        public List<Transaction> GetTransactions
        {
            get { return myTransactions; }
            set { myTransactions = value; }
        }

        public List<Stock> GetStocks
        {
            get { return ownedStock; }
            set { ownedStock = value; }
        }

        /// <summary>
        /// Returns the array itself, so callers see each later MonthlyReport result and can alter
        /// the stored values.
        /// </summary>
        public float[] GetMonthlyOutput
        {
            get { return monthlyReportOutput; }
        }

        public float GetSavingGoal
        {
            set { savingGoal = value; }
            get { return savingGoal; }
        }
        public float GetSpendingGoal
        {
            set { spendingTarget = value; }
            get { return spendingTarget; }
        }

        public float GetInvestingGoal
        {
            set { investingTarget = value; }
            get { return investingTarget; }
        }
    }
}
