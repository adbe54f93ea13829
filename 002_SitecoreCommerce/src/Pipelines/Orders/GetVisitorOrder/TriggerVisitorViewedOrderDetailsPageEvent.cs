/*
 * Raises the analytics event for a visitor viewing an order's details; the TriggerOrderPageEvent
 * base skips it for unsuccessful results.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Orders.Common;

namespace Sitecore.Commerce.Pipelines.Orders.GetVisitorOrder
{
  /// <summary>
  /// Defines a pipeline processor which triggers a visitor viewed order details page event.
  /// </summary>
  public class TriggerVisitorViewedOrderDetailsPageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // A fresh VisitorViewedOrderDetailsAnalyticsData object is built by the initializer factory
      // on each call.
      return AnalyticsDataInitializerFactory.Create<VisitorViewedOrderDetailsAnalyticsData>();
    }
  }
}
