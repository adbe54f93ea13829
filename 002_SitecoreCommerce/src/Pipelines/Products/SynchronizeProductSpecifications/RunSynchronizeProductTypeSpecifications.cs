/*
 * Runs the product type specifications pipeline on the same arguments, letting its steps use this
 * request's properties and result.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class RunSynchronizeProductTypeSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeProductTypeSpecifications", args);
    }
  }
}
