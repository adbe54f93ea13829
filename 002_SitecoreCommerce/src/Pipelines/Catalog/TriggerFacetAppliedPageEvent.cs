/*
 * Records a facet switched on or off as an analytics page event, with the
 * FacetAppliedAnalyticsData that the initializer factory makes.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Catalog
{
  public class TriggerFacetAppliedPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<FacetAppliedAnalyticsData>();
    }
  }
}
