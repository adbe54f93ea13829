/*
 * Pipeline step whose Process override leaves the service pipeline arguments exactly as received.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypes
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductTypes : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
