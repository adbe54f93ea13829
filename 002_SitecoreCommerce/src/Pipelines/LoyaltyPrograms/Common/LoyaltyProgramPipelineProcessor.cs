using Sitecore.Commerce.Services;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.LoyaltyPrograms.Common
{
  /// <summary>
  /// Provides loyalty program specific pipeline processor logic.
  /// </summary>
  public abstract class LoyaltyProgramPipelineProcessor : PipelineProcessor<ServicePipelineArgs>
  {
  }
}
