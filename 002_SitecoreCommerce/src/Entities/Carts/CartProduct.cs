/*
 * The product on a cart line: its id and name, line number, price, the Sitecore item it comes
 * from, stock status and dates, adjustments and options.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Entities.Prices;

    [Serializable]
    public class CartProduct : Entity
    {
        public string ProductId { get; set; }

        public string ProductName { get; set; }

        public int LineNumber { get; set; }

        public Price Price { get; set; }

        public Guid SitecoreProductItemId { get; set; }

        public StockStatus StockStatus { get; set; }

        public DateTime? InStockDate { get; set; }

        public DateTime? ShippingDate { get; set; }

        public List<CartAdjustment> Adjustments { get; set; } = new List<CartAdjustment>();

        public List<CartOption> Options { get; set; } = new List<CartOption>();

        public override void RemoveAllProperties()
        {
            base.RemoveAllProperties();
            this.RemoveAllPropertiesFromEntity(this.Price);
            this.RemoveCollectionProperties(this.Adjustments);
            this.RemoveCollectionProperties(this.Options);
        }
    }
}
