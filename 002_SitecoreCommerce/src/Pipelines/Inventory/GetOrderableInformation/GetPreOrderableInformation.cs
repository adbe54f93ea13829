using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Services;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Inventory.GetOrderableInformation
{
  /// <summary>
  /// Defines a pipeline processor that looks up pre-orderablel information for a set of catalog items..
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "Reviewed")]
  public class GetPreOrderableInformation : PipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Noop processing method.
    /// </summary>
    /// <param name="args">
    /// The arguments.
    /// </param>
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
