/*
 * Process has an empty body, so this step changes nothing.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
  public class ReadExternalCommerceSystemProduct : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
