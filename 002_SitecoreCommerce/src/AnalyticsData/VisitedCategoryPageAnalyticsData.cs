/*
 * Records a visit to a category page. Initialize copies the shop name, category id and category
 * name from the pipeline's VisitedCategoryPageRequest. Serialize writes them as three entries, and
 * Deserialize reads the same three keys before calling the base class, so renaming a key means
 * changing both methods.
 */
using Sitecore.Commerce.Services.Catalog;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitedCategoryPageAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public string CategoryId { get; set; }

    public string CategoryName { get; set; }

    public override void Initialize(Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      // Runs after base.Initialize(args) because it reads ServicePipelineArgs, and its assert
      // throws when the request is of another type.
      VisitedCategoryPageRequest requestFromArgs = this.GetRequestFromArgs();
      Assert.ArgumentNotNull(requestFromArgs.Shop, "VisitedCategoryPageRequest.Shop");
      this.ShopName = requestFromArgs.Shop.Name;
      this.CategoryId = requestFromArgs.CategoryId;
      // Id and name are copied as given, with no null check, unlike the shop.
      this.CategoryName = requestFromArgs.CategoryName;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", (object) this.ShopName);
      customValues.Add("CategoryId", (object) this.CategoryId);
      customValues.Add("CategoryName", (object) this.CategoryName);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.CategoryId = this.GetMandatoryCustomValueAsObject<string>("CategoryId", customValues);
      this.CategoryName = this.GetMandatoryCustomValueAsObject<string>("CategoryName", customValues);
      base.Deserialize(customValues);
    }

    protected virtual VisitedCategoryPageRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is VisitedCategoryPageRequest), "args.Request is VisitedCategoryPageRequest");
      return (VisitedCategoryPageRequest) this.ServicePipelineArgs.Request;
    }
  }
}
