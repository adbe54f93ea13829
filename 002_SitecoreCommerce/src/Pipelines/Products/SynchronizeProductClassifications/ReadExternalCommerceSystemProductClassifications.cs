/*
 * Pipeline step whose Process override reads and changes nothing in its arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductClassifications
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemProductClassifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
