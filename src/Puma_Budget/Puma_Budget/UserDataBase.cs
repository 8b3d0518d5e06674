/*
 * Declares the shapes used for saved data. UserDataBase is the root that XMLManager passes to
 * XmlSerializer; it holds transaction and stock lists and a goal array, each under a named XML
 * element. TransactionEntry and StockEntry are flat public-field records of the same data.
 * YearlyLedger groups MonthlyLedger objects.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace Puma_Budget
{
    public partial class App : Application
    {
    }

    [Serializable]
    public class TransactionEntry
    {
        public string TransactionName;
        public string TransactionType;
        public float TransactionValue;
        public string TransactionDate;
        public string TransactionDescription;
    }

    [Serializable]
    public class StockEntry
    {
        public string StockName;
        public int numberOfShares;
        public float TotalValue; 
        public float MarketValue;
    }

    [Serializable]
    public class UserDataBase
    {
        /// <summary>
        /// XmlArray names the wrapper element; XmlSerializer writes only public read/write members
        /// of Transaction, so get-only ones like GetMonthAndDay are left out.
        /// </summary>
        [XmlArray("Transactions")]
        public List<Transaction> transactionList = new List<Transaction>();

        [XmlArray("Stocks")]
        public List<Stock> StockList = new List<Stock>();

        /// <summary>
        /// Three slots, matching the three goal figures UserAccount keeps; nothing here fixes which
        /// slot is which.
        /// </summary>
        [XmlArray("Goals")]
        public float[] UserGoals = new float[3];
    }

    public class YearlyLedger
    {
        private string name;
        private List<MonthlyLedger> MonthlyEntries = new List<MonthlyLedger>();

        public YearlyLedger()
        {
        }

        public YearlyLedger(string nme)
        { 
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<MonthlyLedger> GetMonthEntries
        {
            get { return MonthlyEntries; }
        }

        /// <summary>
        /// Each new ledger takes the current month's name, so two calls in one month give two
        /// ledgers with the same name.
        /// </summary>
        public void AddNewMonth()
        {
            MonthlyLedger Month = new MonthlyLedger();
            MonthlyEntries.Add(Month);
        }
    }
}
