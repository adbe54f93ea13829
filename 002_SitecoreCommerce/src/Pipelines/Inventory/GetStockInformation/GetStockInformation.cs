using Sitecore.Commerce.Services;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Inventory.GetStockInformation
{
  /// <summary>
  /// Defines a pipeline processor that looks up stock information for a product.
  /// </summary>
  public class GetStockInformation : PipelineProcessor<ServicePipelineArgs>    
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
