/*
 * Runs the product global specifications pipeline, handing over the current arguments so nested
 * steps share the request, its properties and its result.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeProductGlobalSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductGlobalSpecifications", args);
    }
  }
}
