/*
 * Runs the product entity sub-pipeline with the same args, so it works on this request's
 * properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProduct
{
  public class RunSynchronizeProductEntity : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductEntity", args);
    }
  }
}
