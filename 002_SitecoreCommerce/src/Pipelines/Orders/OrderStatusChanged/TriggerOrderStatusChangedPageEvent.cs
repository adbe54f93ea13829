/*
 * Raises the order-status-changed analytics event; it derives straight from TriggerPageEvent and
 * adds no success check of its own.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Orders.OrderStatusChanged
{
  /// <summary>
  /// Defines a pipeline processor which triggers a OrderStatusChanged.
  /// </summary>
  public class TriggerOrderStatusChangedPageEvent : TriggerPageEvent
  {
    /// <summary>
    /// Gets an analytics data object corresponding to the tracking event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the tracking event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // A new OrderStatusChangedAnalyticsData object is created on every call.
      return AnalyticsDataInitializerFactory.Create<OrderStatusChangedAnalyticsData>();
    }
  }
}
