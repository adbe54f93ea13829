using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Services;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Inventory.GetStockInformation
{
  /// <summary>
  /// Defines a pipeline processor that looks up back in stock information for a subscribed visitor.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "Reviewed")]
  public class GetBackInStockInformation : PipelineProcessor<ServicePipelineArgs>    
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
