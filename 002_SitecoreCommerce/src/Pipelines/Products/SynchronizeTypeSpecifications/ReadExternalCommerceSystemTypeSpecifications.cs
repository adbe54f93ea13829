/*
 * Pipeline step whose Process override leaves the service pipeline arguments and request
 * properties unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemTypeSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
