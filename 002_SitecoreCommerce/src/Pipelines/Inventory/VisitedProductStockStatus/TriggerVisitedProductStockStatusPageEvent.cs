/*
 * Raises the analytics event for a visitor seeing a product's stock status, deriving straight from
 * TriggerPageEvent with no added checks.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Inventory.VisitedProductStockStatus
{
  /// <summary>
  /// Defines a pipeline processor which triggers a VisitedProductStockStatus.
  /// </summary>
  public class TriggerVisitedProductStockStatusPageEvent : TriggerPageEvent 
  {       
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // Each call builds a new VisitedProductStockStatusAnalyticsData through the initializer
      // factory.
      return AnalyticsDataInitializerFactory.Create<VisitedProductStockStatusAnalyticsData>();
    }
  }
}
