/*
 * Records a visited product details page as an analytics page event, with the
 * VisitedProductDetailsPageAnalyticsData that the initializer factory makes.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Catalog
{
  public class TriggerVisitedProductDetailsPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<VisitedProductDetailsPageAnalyticsData>();
    }
  }
}
