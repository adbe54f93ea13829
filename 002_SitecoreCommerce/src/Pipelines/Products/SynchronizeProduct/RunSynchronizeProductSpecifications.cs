/*
 * Runs the product specifications sub-pipeline with the same args, so it works on this request's
 * properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProduct
{
  public class RunSynchronizeProductSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductSpecifications", args);
    }
  }
}
