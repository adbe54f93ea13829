/*
 * Raises the loyalty-program-joined goal; the TriggerLoyaltyProgramPageEvent base skips it
 * whenever the pipeline result is unsuccessful.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.LoyaltyPrograms.Common;

namespace Sitecore.Commerce.Pipelines.LoyaltyPrograms.JoinLoyaltyProgram
{
  /// <summary>
  /// Defines a pipeline processor which triggers a loyalty program joined goal.
  /// </summary>
  public class TriggerLoyaltyProgramJoinedGoal : TriggerLoyaltyProgramPageEvent
  {
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // Each call creates a new LoyaltyProgramJoinedGoalAnalyticsData through the initializer
      // factory.
      return AnalyticsDataInitializerFactory.Create<LoyaltyProgramJoinedGoalAnalyticsData>();
    }
  }
}
