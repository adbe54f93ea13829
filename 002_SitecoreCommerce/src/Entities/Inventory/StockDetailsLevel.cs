/*
 * How much stock information a request asks for: the status alone, the count, or everything.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class StockDetailsLevel : EnumType<StockDetailsLevel>
    {
        public static readonly StockDetailsLevel Status = new StockDetailsLevel(1, "Status");

        public static readonly StockDetailsLevel Count = new StockDetailsLevel(2, "Count");

        public static readonly StockDetailsLevel All = new StockDetailsLevel(3, "All");

        public StockDetailsLevel()
        {
        }

        public StockDetailsLevel(int value, string name) : base(value, name)
        {
        }
    }
}
