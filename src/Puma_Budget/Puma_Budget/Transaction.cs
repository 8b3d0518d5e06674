using System;

namespace Puma_Budget
{
    public class Transaction
    {
        public enum TransactionType
        {
            income,
            expense,
            investment
        }
        float amount; //amount of money the income was
        string DateStamp; //this'll be the time it was created, so we can have a dynamic date position and get all transactions in a month. year too
        string Name;
        string Description;
        TransactionType type;


        /// <summary>
        /// Name is left null here.
        /// </summary>
        public Transaction()
        {
            //If you don't specify then by default the date is today and it was 0 amount and 0 billed
            DateStamp = DateTime.Now.ToString("MM/dd/yyyy");
            amount = 0;
            Description = "";
            type = TransactionType.income;
        }

        /// <summary>
        /// dte is stored unchecked, and the date getters below rely on the MM/dd/yyyy layout.
        /// </summary>
        public Transaction(TransactionType typ, string nme, float amt, string dte, string desc)
        {
            DateStamp = dte;
            amount = amt;
            Name = nme;
            Description = desc;
            type = typ;
        }

        public TransactionType Type
        {
            get { return type; }
            set{ type = value; }
        }

        public float Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public string GetName
        {
            get { return Name; }
            set { Name = value; }
        }

        public string GetMonthAndDay
        {
            get {
                // This returns the MM/dd part. A DateStamp shorter than 5 characters makes
                // Substring throw ArgumentOutOfRangeException.
                return DateStamp.Substring(0, 5);
            }
        }

        public string GetDisplayAmount
        {
            get { return MakeDisplayFormat(); }
        }

        public string GetDesc
        {
            get { return Description; }
            set { Description = value; }
        }

        //When printing out the transaction object it'll display the name
        public override string ToString()
        {
            return Name.ToString();
        }

        /// <summary>
        /// The minus sign is added only for display, and amount itself is unchanged. For example,
        /// an expense of 12.5 shows as "$ -12.5".
        /// </summary>
        public string MakeDisplayFormat()
        {
            //For printing the word with a $ and token
            if(type == TransactionType.expense)
                return "$ -" + amount.ToString();

            return "$ " + amount.ToString();
        }

        public string GetMonth()
        {
            // The month is the first two characters, so months must be zero-padded as in MM.
            return DateStamp.Substring(0, 2);
        }

        public string GetYear()
        {
            // This reads characters 6 to 9 and needs a string of at least 10 characters, or
            // Substring throws.
            return DateStamp.Substring(6, 4);
        }

        public string GetFullDate
        {
            get { return DateStamp; }
            set { DateStamp = value; }
        }
    }
}
