/*
 * Process has an empty body, so this step leaves the request unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeGlobalSpecifications
{
  public class ReadExternalCommerceSystemGlobalSpecifications : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
