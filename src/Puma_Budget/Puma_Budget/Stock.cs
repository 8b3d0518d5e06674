/*
 * Holds one stock holding: its name, share count, per-share market value and a total value, each
 * exposed through a read/write property.
 */
namespace Puma_Budget
{
    //Contains the name, code and amount of a stock owned by the user
    public class Stock
    {
        string Name;
        string Code;
        float Value;
        int Amount;
        float MarketValue;

        public Stock()
        {
        }
        /// <summary>
        /// The total is stored as given rather than derived here; UserAccount.AddStock passes amt *
        /// marketval, so 10 shares at 2.5 store 25.
        /// </summary>
        public Stock(string nme , int amt, float marketval, float total)
        {
            Name = nme;
            Amount = amt;
            MarketValue = marketval;
            Value = total;
        }

        public Stock(string nme, int amt, bool searchName)
        {
        }

        public string GetInvestName
        {
            set { Name = value; }
            get { return Name; }
        }

        public int GetStockCount
        {
            set { Amount = value; }
            get { return Amount; }
        }

        /// <summary>
        /// Changing the share count or market value later does not update this total.
        /// </summary>
        public float GetInvestWorth
        {
            set { Value = value; }
            get { return Value; }
        }

        public float GetMarketValue
        {
            set { MarketValue = value; }
            get { return MarketValue; }
        }
    }
}
