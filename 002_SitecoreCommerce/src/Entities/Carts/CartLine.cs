/*
 * One line of a cart: its product and quantity, its line id and number, total and adjustments.
 * ToPocoLine copies a line into the analytics model by a JSON round trip, and ToPocoLines does so
 * for each line.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Sitecore.Commerce.Entities.Prices;

    [Serializable]
    public class CartLine : Entity
    {
        public string ExternalCartLineId { get; set; }

        public int LineNumber { get; set; }

        public CartProduct Product { get; set; }

        public decimal Quantity { get; set; }

        public Total Total { get; set; }

        public List<CartAdjustment> Adjustments { get; set; } = new List<CartAdjustment>();

        public static List<CustomModels.Models.CartLine> ToPocoLines(IEnumerable<CartLine> lines)
        {
            return (lines ?? Enumerable.Empty<CartLine>()).Select(ToPocoLine).ToList();
        }

        public static CustomModels.Models.CartLine ToPocoLine(CartLine line)
        {
            return JsonConvert.DeserializeObject<CustomModels.Models.CartLine>(JsonConvert.SerializeObject(line));
        }

        public override void RemoveAllProperties()
        {
            base.RemoveAllProperties();
            this.RemoveAllPropertiesFromEntity(this.Total);
            this.RemoveAllPropertiesFromEntity(this.Product);
            this.RemoveCollectionProperties(this.Adjustments);
        }
    }
}
