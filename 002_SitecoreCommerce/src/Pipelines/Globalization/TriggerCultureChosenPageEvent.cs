/*
 * Records a visitor's culture choice as an analytics page event, as the currency-chosen trigger
 * does for a currency, with the culture-chosen analytics data.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Globalization
{
  public class TriggerCultureChosenPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<CultureChosenAnalyticsData>();
    }
  }
}
