/*
 * Records the submitted-order outcome. The only override hands the inherited outcome trigger a
 * fresh submitted-order outcome data object from the outcome data factory.
 */
using Sitecore.Commerce.OutcomeData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Orders
{
  /// <summary>
  /// The trigger outcome for the submitted order
  /// </summary>
  public class TriggerOrderOutcome : TriggerOutcome
  {
    /// <summary>
    /// Gets the specific data for the outcome.
    /// </summary>
    /// <returns>The outcome data structure</returns>
    protected override BaseOutcomeData GetOutcomeData()
    {
      return OutcomeDataFactory.Create<SubmittedOrderOutcomeData>();
    }
  }
}
