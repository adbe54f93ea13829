/*
 * Records one line of a wish list. Its Initialize is an extra overload that takes the line
 * alongside the pipeline args and copies product id, quantity and price. Serialize writes them
 * under Product, Quantity and Price, and Deserialize reads them back.
 */
using Sitecore.Commerce.Entities.WishLists;
using System.Collections.Generic;
using System.Globalization;
using Sitecore.Commerce.Pipelines;

namespace Sitecore.Commerce.AnalyticsData
{
  public class WishListLineAnalyticsData : BaseAnalyticsData
  {
    public string ProductId { get; set; }

    public decimal Quantity { get; set; }

    public string Price { get; set; }

    public void Initialize(ServicePipelineArgs args, WishListLine wishListLine)
    {
      base.Initialize(args);
    
      this.ProductId = wishListLine.Product.ProductId;
      this.Quantity = wishListLine.Quantity;
      // Price is kept as an invariant-culture string, so 12.50m becomes "12.50" under any server
      // culture; a product without a price gives "0.0", because 0.0m keeps one decimal place.
      this.Price = wishListLine.Product.Price != null
        ? wishListLine.Product.Price.Amount.ToString(CultureInfo.InvariantCulture)
        : 0.0m.ToString(CultureInfo.InvariantCulture);
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("Product", ProductId);
      customValues.Add("Quantity", Quantity);
      customValues.Add("Price", Price);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ProductId = this.GetMandatoryCustomValueAsObject<string>("Product", customValues);
      this.Quantity = (decimal) this.GetMandatoryCustomValueAsInt32("Quantity", customValues);
      this.Price = this.GetMandatoryCustomValueAsObject<string>("Price", customValues);
      base.Deserialize(customValues);
    }
  }
}
