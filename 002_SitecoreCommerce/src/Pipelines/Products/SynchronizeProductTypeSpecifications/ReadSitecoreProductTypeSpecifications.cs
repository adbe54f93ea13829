/*
 * Process has an empty body, so this step leaves the request unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypeSpecifications
{
  public class ReadSitecoreProductTypeSpecifications : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
