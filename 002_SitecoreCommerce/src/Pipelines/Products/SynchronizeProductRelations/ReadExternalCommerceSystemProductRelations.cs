/*
 * Pipeline step whose Process override leaves its arguments and request properties untouched.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductRelations
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductRelations : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
