/*
 * Records a product-sorting event. Initialize copies the shop name, sort key and sort direction
 * from the pipeline's ProductSortingRequest into properties, Serialize writes those properties
 * under three keys, and Deserialize reads the same keys back before passing the dictionary to the
 * base class, so the key names in both methods must match.
 */
using Sitecore.Commerce.Services.Catalog;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class ProductSortingAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public string SortKey { get; set; }

    public int SortDirection { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      // Reads ServicePipelineArgs rather than args, so this call comes after
      // base.Initialize(args).
      ProductSortingRequest requestFromArgs = this.GetRequestFromArgs();
      Assert.ArgumentNotNull(requestFromArgs.Shop, "ProductSortingRequest.Shop");
      this.ShopName = requestFromArgs.Shop.Name;
      this.SortKey = requestFromArgs.SortKey;
      // The request's direction is nullable, and Value throws InvalidOperationException when it is
      // empty, so a request without a direction fails here.
      this.SortDirection = requestFromArgs.SortDirection.Value;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", (object) this.ShopName);
      customValues.Add("SortKey", (object) this.SortKey);
      customValues.Add("SortDirection", (object) this.SortDirection);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.SortKey = this.GetMandatoryCustomValueAsObject<string>("SortKey", customValues);
      this.SortDirection = this.GetMandatoryCustomValueAsInt32("SortDirection", customValues);
      base.Deserialize(customValues);
    }

    protected virtual ProductSortingRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is ProductSortingRequest), "args.Request is ProductSortingRequest");
      return (ProductSortingRequest) this.ServicePipelineArgs.Request;
    }
  }
}
