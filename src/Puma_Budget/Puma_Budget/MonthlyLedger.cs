/*
 * Groups transactions under a month label taken from the clock when the ledger is built, and
 * totals them by type. Transactions are appended with AddTransactionToLedger and read back through
 * GetMonthlyTrans. The totals walk the whole list on each call instead of keeping running sums.
 * Nothing checks that an added transaction's date falls in the ledger's month.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Puma_Budget
{
    //Class to contain the transactions by month, in case we need it for reporting or data collection
    public class MonthlyLedger
    {
        private string name;
        private List<Transaction> MonthlyTransactions = new List<Transaction>();

        /// <summary>
        /// The label is the abbreviated month name of the moment of construction, formatted with
        /// the current culture.
        /// </summary>
        public MonthlyLedger()
        {
            //name is like Jun, or Apr
            name = DateTime.Now.ToString("MMM");
        }

        /// <summary>
        /// Only income entries count, so incomes of 100 and 50 plus an expense of 30 give 150; an
        /// empty ledger gives 0.
        /// </summary>
        public float GetMonthlyIncome()
        {
            float output = 0;
            for (int i = 0; i < MonthlyTransactions.Count(); i++)
            {
                if (MonthlyTransactions[i].Type == Transaction.TransactionType.income)
                    output += MonthlyTransactions[i].Amount;
            }
            return output;
        }

        /// <summary>
        /// Expenses are summed as positive amounts; the minus sign appears only in
        /// Transaction.MakeDisplayFormat.
        /// </summary>
        public float GetMonthlyExpenses()
        {
            float output = 0;
            for (int i = 0; i < MonthlyTransactions.Count(); i++)
            {
                if (MonthlyTransactions[i].Type == Transaction.TransactionType.expense)
                    output += MonthlyTransactions[i].Amount;
            }
            return output;
        }

        public string GetMonthName()
        {
            return name;
        }

        public void AddTransactionToLedger(Transaction tran)
        {
            MonthlyTransactions.Add(tran);
        }

        /// <summary>
        /// This is the live list, so items added here skip AddTransactionToLedger.
        /// </summary>
        public List<Transaction> GetMonthlyTrans
        {
            get { return MonthlyTransactions; }
        }
    }
}
