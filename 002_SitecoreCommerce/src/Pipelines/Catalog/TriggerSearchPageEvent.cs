/*
 * Records a catalog search as an analytics page event, with the SearchAnalyticsData that the
 * initializer factory makes.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Catalog
{
  public class TriggerSearchPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<SearchAnalyticsData>();
    }
  }
}
