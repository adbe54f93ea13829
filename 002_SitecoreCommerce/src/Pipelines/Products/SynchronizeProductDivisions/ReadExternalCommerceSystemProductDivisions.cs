/*
 * Pipeline step whose Process override leaves the service pipeline arguments as they came in.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductDivisions
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductDivisions : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
