/*
 * Records which currency a visitor chose for a shop as an analytics event. Initialize reads the
 * shop name and chosen currency from the pipeline's currency request. Serialize writes them under
 * the keys "ShopName" and "Currency", and Deserialize reads them back from the same keys, so the
 * two methods must change together.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using Sitecore.Analytics.Model.Entities;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.Prices;
  using Sitecore.Diagnostics;
  using System.Collections.Generic;

  public class CurrencyChosenAnalyticsData : BaseAnalyticsData
  {
    public string ShopName { get; set; }

    public string CurrencyCode { get; set; }

    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);

      var currencyChosenRequest = this.GetRequestFromArgs();

      // The shop is required because its Name is read on the next line; a request without a shop
      // fails here, before either property is set.
      Assert.ArgumentNotNull(currencyChosenRequest.Shop, "CurrencyChosenRequest.Shop");
      ShopName = currencyChosenRequest.Shop.Name;
      CurrencyCode = currencyChosenRequest.ChosenCurrency;
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("ShopName", this.ShopName);
      customValues.Add("Currency", this.CurrencyCode);
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      ShopName = GetMandatoryCustomValueAsObject<string>("ShopName", customValues);
      CurrencyCode = GetMandatoryCustomValueAsObject<string>("Currency", customValues);

      base.Deserialize(customValues);
    }

    protected virtual CurrencyChosenRequest GetRequestFromArgs()
    {
      // The assertion stops a request of the wrong type before the direct cast below is reached.
      Assert.IsTrue(this.ServicePipelineArgs.Request is CurrencyChosenRequest, "this.ServicePipelineArgs.Request is CurrencyChosenRequest");

      return (CurrencyChosenRequest)this.ServicePipelineArgs.Request;
    }
  }
}
