/*
 * Raises the back-in-stock unsubscription analytics event, but only when the request context
 * carries a RequestNotificationRemoved flag holding the boolean true; otherwise the base
 * processing is skipped entirely.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Inventory.RemoveVisitorFromStockNotification
{
  /// <summary>
  /// Defines a pipeline processor which triggers a product being unsubscribed from back-in-stock goal.
  /// </summary>
  public class TriggerBackInStockUnsubscriptionPageEvent : TriggerPageEvent
  {
    /// <summary>
    /// The RequestNotificationRemovedParameterName
    /// </summary>
    public const string RequestNotificationRemovedParameterName = "RequestNotificationRemoved";

    /// <summary>
    /// The process pipeline
    /// </summary>
    /// <param name="args">The args.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      // Request must be present because its RequestContext properties are read below.
      Assert.ArgumentNotNull(args.Request, "args.Request");

      // The as-cast turns a null or non-bool value into null and GetValueOrDefault turns that into
      // false; for example, a stored string "true" would not trigger the event.
      if ((args.Request.RequestContext.Properties[RequestNotificationRemovedParameterName] as bool?).GetValueOrDefault())
      {
        base.Process(args);
      }
    }

    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // A new BackInStockUnsubscriptionAnalyticsData object is created for each triggered event.
      return AnalyticsDataInitializerFactory.Create<BackInStockUnsubscriptionAnalyticsData>();
    }
  }
}
