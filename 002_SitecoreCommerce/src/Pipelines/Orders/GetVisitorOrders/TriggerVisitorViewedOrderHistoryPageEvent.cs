/*
 * Raises the analytics event for a visitor viewing order history; through TriggerOrderPageEvent it
 * is skipped for unsuccessful results.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Orders.Common;

namespace Sitecore.Commerce.Pipelines.Orders.GetVisitorOrders
{
  /// <summary>
  /// Defines a pipeline processor which triggers a visitor viewed order history page event.
  /// </summary>
  public class TriggerVisitorViewedOrderHistoryPageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // Each call builds a new VisitorViewedOrderHistoryAnalyticsData through the initializer
      // factory.
      return AnalyticsDataInitializerFactory.Create<VisitorViewedOrderHistoryAnalyticsData>();
    }
  }
}
