/*
 * Runs the product manufacturers sub-pipeline with the same args, so it works on this request's
 * properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProduct
{
  public class RunSynchronizeProductManufacturers : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductManufacturers", args);
    }
  }
}
