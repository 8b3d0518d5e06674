/*
 * Tests XMLManager against the saved-data file. The constructor, which xUnit runs before each
 * test, moves into the test output folder and sets up the file under the name the code reads. One
 * test checks that the shipped file loads as empty lists with zero goals. The other adds data,
 * saves it, then reads it back through a second XMLManager and compares every field.
 */
using System.IO;
using Puma_Budget;
using Xunit;

namespace Puma_Budget.Tests
{
    public class XMLManagerTests
    {
        public XMLManagerTests()
        {
            // The code reads "resources\\Saved.xml": on Linux that is one file name beside the
            // tests, so the shipped resources/Saved.xml is put there
            Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
            if (Path.DirectorySeparatorChar == '/')
            {
                // With overwrite set to true, each test on Linux begins from the shipped copy,
                // even after another test has saved over it.
                File.Copy(Path.Combine("resources", "Saved.xml"), "resources\\Saved.xml", true);
            }
        }

        [Fact]
        public void ShippedSavedFileLoadsEmpty()
        {
            XMLManager Ted = new XMLManager();
            // LoadUserData fills UserDB, which the asserts then read.
            Ted.LoadUserData();

            Assert.Empty(Ted.UserDB.transactionList);
            Assert.Empty(Ted.UserDB.StockList);
            Assert.Equal(new float[] { 0, 0, 0 }, Ted.UserDB.UserGoals);
        }

        [Fact]
        public void SavedDataLoadsBack()
        {
            XMLManager Ted = new XMLManager();
            Ted.LoadUserData();
            Ted.UserDB.transactionList.Add(new Transaction(Transaction.TransactionType.income, "Pay", 1000f, "05/02/2026", "May pay"));
            Ted.UserDB.transactionList.Add(new Transaction(Transaction.TransactionType.expense, "Rent", 850.5f, "05/03/2026", "May rent"));
            Ted.UserDB.transactionList.Add(new Transaction(Transaction.TransactionType.investment, "Fund", 300f, "05/04/2026", ""));
            // This constructor takes the worth directly, and 50 matches 4 × 12.5.
            Ted.UserDB.StockList.Add(new Stock("PUMA", 4, 12.5f, 50f));
            Ted.UserDB.UserGoals = new float[] { 100f, 200f, 300f };
            Ted.SaveUserData();

            // A new XMLManager holds nothing in memory, so every value checked below must come
            // from the file.
            XMLManager loaded = new XMLManager();
            loaded.LoadUserData();

            Assert.Equal(3, loaded.UserDB.transactionList.Count);
            // The comparison is made by index, so the saved file must keep the transactions in the
            // order they were added.
            for (int x = 0; x < 3; x++)
            {
                Transaction saved = Ted.UserDB.transactionList[x];
                Transaction theTrans = loaded.UserDB.transactionList[x];
                Assert.Equal(saved.Type, theTrans.Type);
                Assert.Equal(saved.GetName, theTrans.GetName);
                Assert.Equal(saved.Amount, theTrans.Amount);
                Assert.Equal(saved.GetFullDate, theTrans.GetFullDate);
                Assert.Equal(saved.GetDesc, theTrans.GetDesc);
            }
            Stock theStock = Assert.Single(loaded.UserDB.StockList);
            Assert.Equal("PUMA", theStock.GetInvestName);
            Assert.Equal(4, theStock.GetStockCount);
            Assert.Equal(12.5f, theStock.GetMarketValue);
            Assert.Equal(50f, theStock.GetInvestWorth);
            Assert.Equal(new float[] { 100f, 200f, 300f }, loaded.UserDB.UserGoals);
        }
    }
}
