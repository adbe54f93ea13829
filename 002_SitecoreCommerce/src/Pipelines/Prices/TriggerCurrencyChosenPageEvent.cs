/*
 * Records a visitor's currency choice as an analytics page event. The two overrides customize the
 * inherited page event trigger: one supplies a fresh currency-chosen analytics data object from
 * the factory, and the other builds the localized event text from the chosen currency.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Diagnostics;
using Sitecore.Analytics;
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services.Prices;
using Sitecore.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using Sitecore.Analytics.Data;
using Sitecore.Analytics.Tracking;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Orders;
using Sitecore.Commerce.Entities.Payments;
using Sitecore.Marketing.Definitions.PageEvents;

namespace Sitecore.Commerce.Pipelines.Prices
{
  /// <summary>
  /// The trigger event for the currency chosen
  /// </summary>
  public class TriggerCurrencyChosenPageEvent : TriggerPageEvent
  {
    /// <summary>
    /// Gets the specific data for the event.
    /// </summary>
    /// <returns>The analytics data structure</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<CurrencyChosenAnalyticsData>();
    }

    /// <summary>
    /// Gets the text of the page event.
    /// </summary>
    /// <param name="args">The arguments.</param>
    protected override string GetPageEventText(ServicePipelineArgs args)
    {
      // The request must be a CurrencyChosenRequest, and any other type fails this assertion
      // before the cast below. For ChosenCurrency "EUR" the text becomes the translation of "The
      // currency (EUR) was selected."
      Assert.ArgumentCondition(args.Request is CurrencyChosenRequest, "args.Request", "args.Request is CurrencyChosenRequest");
      CurrencyChosenRequest request = (CurrencyChosenRequest)args.Request;
      return Translate.Text("The currency ({0}) was selected.", new object[] { request.ChosenCurrency });
    }
  }
}
