/*
 * Adds a success gate to TriggerPageEvent for loyalty program events, leaving subclasses to supply
 * only the analytics data.
 */
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.LoyaltyPrograms.Common
{
  /// <summary>
  /// Defines a pipeline processor which triggers a loyalty program page event.
  /// </summary>
  public abstract class TriggerLoyaltyProgramPageEvent : TriggerPageEvent
  {
    /// <summary>
    /// Prevents triggering loyalty program page events when the pipeline result is not successful.
    /// </summary>
    /// <param name="args">The pipeline arguments.</param>
    public override void Process(ServicePipelineArgs args)
    {
      // An unsuccessful result returns before the base call, so nothing is triggered for a failed
      // loyalty operation.
      if (!args.Result.Success)
        return;

      // Else, we invoke the base class implementation to trigger the page event
      base.Process(args);
    }
  }
}
