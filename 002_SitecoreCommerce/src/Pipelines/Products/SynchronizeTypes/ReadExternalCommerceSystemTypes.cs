/*
 * Pipeline step whose Process override reads and writes nothing in the service pipeline arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypes
{
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemTypes : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
