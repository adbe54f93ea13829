/*
 * Pipeline step whose Process override makes no change to the service pipeline arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductManufacturers
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductManufacturers : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
