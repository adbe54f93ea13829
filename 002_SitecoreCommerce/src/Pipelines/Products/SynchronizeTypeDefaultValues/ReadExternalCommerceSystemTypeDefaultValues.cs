/*
 * Pipeline step whose Process override leaves the service pipeline arguments and their request
 * untouched.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeDefaultValues
{
  using Sitecore.Commerce.Services.Products;

  public class ReadExternalCommerceSystemTypeDefaultValues : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
