/*
 * Pipeline step whose Process override does nothing with the service pipeline arguments it
 * receives.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypes
{
  using Sitecore.Commerce.Services.Products;

  public class SaveTypesToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
