/*
 * Records a visitor's order cancellation as an order page event. The only override supplies a
 * fresh visitor-cancel-order analytics data object from the analytics data factory.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Orders.Common;

namespace Sitecore.Commerce.Pipelines.Orders.VisitorCancelOrder
{
  /// <summary>
  /// The trigger event when the visitor cancel an order
  /// </summary>
  public class TriggerVisitorCancelOrderPageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Gets the specific data for the event.
    /// </summary>
    /// <returns>The analytics data structure</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<VisitorCancelOrderAnalyticsData>();
    }
  }
}
