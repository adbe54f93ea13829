/*
 * Pipeline step whose Process override neither reads nor writes anything in the arguments it
 * receives.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductGlobalSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductGlobalSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
