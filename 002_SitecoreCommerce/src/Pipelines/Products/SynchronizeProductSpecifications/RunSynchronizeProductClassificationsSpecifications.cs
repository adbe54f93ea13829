/*
 * Runs the product classifications specifications pipeline with the same arguments, so the nested
 * steps read and write this request's properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeProductClassificationsSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductClassificationsSpecifications", args);
    }
  }
}
