/*
 * Records a visited category page as an analytics page event, with the
 * VisitedCategoryPageAnalyticsData that the initializer factory makes.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Catalog
{
  public class TriggerVisitedCategoryPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<VisitedCategoryPageAnalyticsData>();
    }
  }
}
