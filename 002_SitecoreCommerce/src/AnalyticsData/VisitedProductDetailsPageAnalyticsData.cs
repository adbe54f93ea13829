/*
 * Records a visit to a product details page. Initialize copies shop, product, parent category,
 * price and currency from the pipeline's VisitedProductDetailsPageRequest. Serialize writes them
 * as seven entries, and Deserialize reads them back before calling the base class. Two properties
 * use keys that differ from their names: ProductId is stored as Product, and CurrencyCode as
 * Currency.
 */
using Sitecore.Commerce.Services.Catalog;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.AnalyticsData
{
  public class VisitedProductDetailsPageAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public string ProductId { get; set; }

    public string ProductName { get; set; }

    public string ParentCategoryId { get; set; }

    public string ParentCategoryName { get; set; }

    public decimal? Amount { get; set; }

    public string CurrencyCode { get; set; }

    public override void Initialize(Sitecore.Commerce.Pipelines.ServicePipelineArgs args)
    {
      base.Initialize(args);
      // Reads ServicePipelineArgs, so it follows base.Initialize(args); the assert inside throws
      // when the request is of another type.
      VisitedProductDetailsPageRequest requestFromArgs = this.GetRequestFromArgs();
      // Throws when the request carries no shop, before Shop.Name is dereferenced.
      Assert.ArgumentNotNull(requestFromArgs.Shop, "VisitedProductDetailsPageRequest.Shop");
      this.ShopName = requestFromArgs.Shop.Name;
      this.ProductId = requestFromArgs.ProductId;
      this.ProductName = requestFromArgs.ProductName;
      this.ParentCategoryId = requestFromArgs.ParentCategoryId;
      this.ParentCategoryName = requestFromArgs.ParentCategoryName;
      // Amount is nullable and kept as is, so a product with no price is written as a null Amount
      // entry.
      this.Amount = requestFromArgs.Amount;
      this.CurrencyCode = requestFromArgs.CurrencyCode;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", (object) this.ShopName);
      customValues.Add("Product", (object) this.ProductId);
      customValues.Add("ProductName", (object) this.ProductName);
      customValues.Add("ParentCategoryName", (object) this.ParentCategoryName);
      customValues.Add("ParentCategoryId", (object) this.ParentCategoryId);
      // Boxing the nullable decimal gives a boxed decimal when a value is present and null when it
      // is not.
      customValues.Add("Amount", (object) this.Amount);
      customValues.Add("Currency", (object) this.CurrencyCode);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      this.ProductId = this.GetMandatoryCustomValueAsObject<string>("Product", customValues);
      this.ProductName = this.GetMandatoryCustomValueAsObject<string>("ProductName", customValues);
      this.ParentCategoryId = this.GetMandatoryCustomValueAsObject<string>("ParentCategoryId", customValues);
      this.ParentCategoryName = this.GetMandatoryCustomValueAsObject<string>("ParentCategoryName", customValues);
      // Only Amount and Currency are read with the optional getter; the five other keys use the
      // mandatory ones.
      this.Amount = this.GetOptionalCustomValueAsObject<decimal?>("Amount", customValues);
      this.CurrencyCode = this.GetOptionalCustomValueAsObject<string>("Currency", customValues);
      base.Deserialize(customValues);
    }

    protected virtual VisitedProductDetailsPageRequest GetRequestFromArgs()
    {
      Assert.IsTrue((this.ServicePipelineArgs.Request is VisitedProductDetailsPageRequest), "args.Request is VisitedProductDetailsPageRequest");
      return (VisitedProductDetailsPageRequest) this.ServicePipelineArgs.Request;
    }
  }
}
