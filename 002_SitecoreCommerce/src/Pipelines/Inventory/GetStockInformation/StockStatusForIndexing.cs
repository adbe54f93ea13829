using Sitecore.Commerce.Services;
using Sitecore.Diagnostics;
using Sitecore.Pipelines;

namespace Sitecore.Commerce.Pipelines.Inventory.GetStockInformation
{
  /// <summary>
  /// Defines a pipeline processor that looks up product stock status for indexing purposes.
  /// </summary>
  public class StockStatusForIndexing : PipelineProcessor<ServicePipelineArgs>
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
