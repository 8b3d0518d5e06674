/*
 * Tests for UserAccount. They check that AddTransaction stores every field it is given, and that
 * AddStock derives a stock's worth from its count and market value. They also check that
 * MonthlyReport sums the current month's transactions into GetMonthlyOutput, with income, expense
 * and investment held apart. Each test builds its own fresh UserAccount, so no state is shared
 * between them.
 */
using System;
using Puma_Budget;
using Xunit;

namespace Puma_Budget.Tests
{
    public class UserAccountTests
    {
        [Fact]
        public void AddTransactionPutsItInTheLedger()
        {
            UserAccount theUser = new UserAccount();
            theUser.AddTransaction(Transaction.TransactionType.expense, "Rent", 850.5f, "03/01/2026", "March");

            Transaction theTrans = Assert.Single(theUser.GetTransactions);
            Assert.Equal(Transaction.TransactionType.expense, theTrans.Type);
            Assert.Equal("Rent", theTrans.GetName);
            Assert.Equal(850.5f, theTrans.Amount);
            Assert.Equal("03/01/2026", theTrans.GetFullDate);
            Assert.Equal("March", theTrans.GetDesc);
        }

        [Fact]
        public void AddStockWorthIsCountTimesMarketValue()
        {
            UserAccount theUser = new UserAccount();
            theUser.AddStock("PUMA", 4, 12.5f);

            Stock theStock = Assert.Single(theUser.GetStocks);
            Assert.Equal("PUMA", theStock.GetInvestName);
            Assert.Equal(4, theStock.GetStockCount);
            Assert.Equal(12.5f, theStock.GetMarketValue);
            // The worth is derived rather than passed in: 4 shares at 12.5 each gives 50.
            Assert.Equal(50f, theStock.GetInvestWorth);
        }

        [Fact]
        public void MonthlyReportSumsThisMonthOnly()
        {
            // Both dates use the same MM/dd/yyyy layout as the other tests, but they are built
            // from the clock. That way one month is always the current month and the other is
            // always the previous month.
            string today = DateTime.Now.ToString("MM/dd/yyyy");
            string lastMonth = DateTime.Now.AddMonths(-1).ToString("MM/dd/yyyy");
            UserAccount theUser = new UserAccount();
            theUser.AddTransaction(Transaction.TransactionType.income, "Pay", 1000f, today, "");
            theUser.AddTransaction(Transaction.TransactionType.income, "Gift", 50f, today, "");
            theUser.AddTransaction(Transaction.TransactionType.expense, "Food", 200f, today, "");
            theUser.AddTransaction(Transaction.TransactionType.investment, "Fund", 300f, today, "");
            theUser.AddTransaction(Transaction.TransactionType.income, "Old pay", 700f, lastMonth, "");

            theUser.MonthlyReport();

            // Index 0 is income: 1000 + 50 = 1050. The 700 dated last month is left out. Index 1
            // holds the 200 expense and index 2 the 300 investment.
            Assert.Equal(1050f, theUser.GetMonthlyOutput[0]);
            Assert.Equal(200f, theUser.GetMonthlyOutput[1]);
            Assert.Equal(300f, theUser.GetMonthlyOutput[2]);
        }
    }
}
