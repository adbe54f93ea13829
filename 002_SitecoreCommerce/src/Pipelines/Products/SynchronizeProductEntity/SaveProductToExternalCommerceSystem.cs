/*
 * Process has an empty body, so this step leaves the pipeline arguments unchanged.
 */
using Sitecore.Commerce.Data.Products;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
  public class SaveProductToExternalCommerceSystem : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
