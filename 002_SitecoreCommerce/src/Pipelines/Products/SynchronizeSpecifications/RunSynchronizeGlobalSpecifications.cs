/*
 * Runs the global specifications pipeline with the unchanged arguments, sharing the request
 * properties and result with its steps.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeGlobalSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeGlobalSpecifications", args);
    }
  }
}
