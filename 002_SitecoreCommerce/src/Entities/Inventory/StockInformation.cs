/*
 * A product's stock at a location: its status, count and the date it becomes available.
 */
namespace Sitecore.Commerce.Entities.Inventory
{
    using System;

    [Serializable]
    public class StockInformation : Entity
    {
        public InventoryProduct Product { get; set; }

        public StockStatus Status { get; set; }

        public int Count { get; set; }

        public DateTime? AvailabilityDate { get; set; }
    }
}
