/*
 * Records a cart-updated analytics page event, using the shared TriggerCartPageEvent processing
 * with cart-updated analytics data supplied by the factory.
 */
namespace Sitecore.Commerce.Pipelines.Carts.UpdateCart
{
  using Sitecore.Commerce.AnalyticsData;
  using Sitecore.Commerce.Pipelines.Carts.Common;

  /// <summary>
  /// Trigger Cart Updated page event.
  /// </summary>
  public class TriggerCartUpdatedPageEvent : TriggerCartPageEvent
  {
    /// <summary>
    /// Get analytics data.
    /// </summary>
    /// <returns>Cart analytics data element.</returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      return AnalyticsDataInitializerFactory.Create<CartUpdatedAnalyticsData>();
    }
  }
}
