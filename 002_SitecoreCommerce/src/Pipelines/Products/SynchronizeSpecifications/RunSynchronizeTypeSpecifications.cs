/*
 * Runs the type specifications pipeline, passing the current arguments through so nested steps see
 * the same request.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeTypeSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeTypeSpecifications", args);
    }
  }
}
