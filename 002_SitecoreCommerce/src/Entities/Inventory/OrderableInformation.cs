/*
 * Whether and when a product that is not in stock can be ordered: its status, the date it is back
 * in stock and the date it ships.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class OrderableInformation : Entity
    {
        public InventoryProduct Product { get; set; }

        public StockStatus Status { get; set; }

        public DateTime? InStockDate { get; set; }

        public DateTime? ShippingDate { get; set; }
    }
}
