/*
 * Pipeline step whose Process override leaves the arguments, the request and its properties
 * exactly as it received them.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductClassificationsSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductClassificationsSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
