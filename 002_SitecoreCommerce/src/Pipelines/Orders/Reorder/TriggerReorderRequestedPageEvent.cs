/*
 * Raises the reorder-requested analytics event; through TriggerOrderPageEvent nothing is triggered
 * when the pipeline result is unsuccessful.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Orders.Common;

namespace Sitecore.Commerce.Pipelines.Orders.Reorder
{
  /// <summary>
  /// Defines a pipeline processor which triggers a ReorderRequestedPageEvent.
  /// </summary>
  public class TriggerReorderRequestedPageEvent : TriggerOrderPageEvent
  {
    /// <summary>
    /// Gets an analytics data object corresponding to the tracking event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the tracking event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // Each call creates a fresh ReorderAnalyticsData through the initializer factory.
      return AnalyticsDataInitializerFactory.Create<ReorderAnalyticsData>();
    }
  }
}
