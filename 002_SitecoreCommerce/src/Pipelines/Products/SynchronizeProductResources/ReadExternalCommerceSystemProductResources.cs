/*
 * Pipeline step whose Process override reads and changes nothing in the service pipeline
 * arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductResources
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductResources : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
