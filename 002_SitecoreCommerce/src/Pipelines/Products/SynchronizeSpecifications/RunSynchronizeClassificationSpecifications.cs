/*
 * Runs the classification specifications pipeline with the same arguments, so its steps share this
 * request's properties and result.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeClassificationSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeClassificationSpecifications", args);
    }
  }
}
