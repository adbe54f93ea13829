/*
 * Records a product sorting as an analytics page event, with the ProductSortingAnalyticsData that
 * the initializer factory makes.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Catalog
{
  public class TriggerProductSortingPageEvent : TriggerPageEvent
  {
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<ProductSortingAnalyticsData>();
    }
  }
}
