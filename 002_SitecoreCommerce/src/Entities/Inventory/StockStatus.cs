/*
 * A product's stock status: in stock, out of stock, pre-orderable or back-orderable.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    /// <summary>
    /// Each status is a shared static instance with its own number, 1 to 4, and a name that equals
    /// its field's name.
    /// </summary>
    [Serializable]
    public class StockStatus : EnumType<StockStatus>
    {
        public static readonly StockStatus InStock = new StockStatus(1, "InStock");

        public static readonly StockStatus OutOfStock = new StockStatus(2, "OutOfStock");

        public static readonly StockStatus PreOrderable = new StockStatus(3, "PreOrderable");

        public static readonly StockStatus BackOrderable = new StockStatus(4, "BackOrderable");

        public StockStatus()
        {
        }

        /// <summary>
        /// Public, so code outside this class can make a status with another number and name.
        /// </summary>
        public StockStatus(int value, string name) : base(value, name)
        {
        }
    }
}
