/*
 * Adds a success gate to TriggerPageEvent for order events, so subclasses only choose which
 * analytics data to supply.
 */
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Orders.Common
{
  /// <summary>
  /// Defines a pipeline processor which triggers a order page event.
  /// </summary>
  public abstract class TriggerOrderPageEvent : TriggerPageEvent
  {
    /// <summary>
    /// Prevents triggering order page events when the pipeline result is not successful.
    /// </summary>
    /// <param name="args">The args.</param>
    public override void Process(ServicePipelineArgs args)
    {
      // An unsuccessful result skips the base call, so a failed order operation triggers no page
      // event.
      if (!args.Result.Success)
        return;


      // Else, we invoke the base class implementation to trigger the page event
      base.Process(args);
    }
  }
}
