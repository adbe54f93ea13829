/*
 * Raises the analytics event for a visitor subscribing to back-in-stock notice, deriving straight
 * from TriggerPageEvent with no success check of its own.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Inventory.VisitorSignUpForStockNotification
{
  /// <summary>
  /// Defines a pipeline processor which triggers a product being subscribed to back-in-stock goal.
  /// </summary>
  public class TriggerBackInStockSubscriptionPageEvent : TriggerPageEvent 
  {       
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // A fresh BackInStockSubscriptionAnalyticsData object is created on every call.
      return AnalyticsDataInitializerFactory.Create<BackInStockSubscriptionAnalyticsData>();
    }
  }
}
