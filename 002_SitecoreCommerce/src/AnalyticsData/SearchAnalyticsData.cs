/*
 * Records a catalog search event. Initialize copies the shop name, search term and hit count from
 * the pipeline's SearchInitiatedRequest, Serialize writes them as three entries, and Deserialize
 * reads the same keys back and then lets the base class read its own.
 */
using Sitecore.Commerce.Services.Catalog;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class SearchAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public string SearchTerm { get; set; }

    public int NumberOfHits { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      SearchInitiatedRequest requestFromArgs = this.GetRequestFromArgs();
      // Assert.ArgumentNotNull throws when the request has no shop, before Shop.Name is read.
      Assert.ArgumentNotNull(requestFromArgs.Shop, "SearchInitiatedRequest.Shop");
      this.ShopName = requestFromArgs.Shop.Name;
      // A missing search term becomes an empty string, so the value written under SearchTerm is a
      // string even when the request has none.
      this.SearchTerm = requestFromArgs.SearchTerm ?? string.Empty;
      this.NumberOfHits = requestFromArgs.NumberOfHits;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", (object) this.ShopName);
      customValues.Add("SearchTerm", (object) this.SearchTerm);
      customValues.Add("NumberOfHits", (object) this.NumberOfHits);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.SearchTerm = this.GetMandatoryCustomValueAsObject<string>("SearchTerm", customValues);
      this.NumberOfHits = this.GetMandatoryCustomValueAsInt32("NumberOfHits", customValues);
      base.Deserialize(customValues);
    }

    protected virtual SearchInitiatedRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is SearchInitiatedRequest), "args.Request is SearchInitiatedRequest");
      return (SearchInitiatedRequest) this.ServicePipelineArgs.Request;
    }
  }
}
