/*
 * Process has an empty body and runs no sub-pipeline, leaving the request unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypeSpecifications
{
  public class ReadExternalCommerceSystemProductTypeSpecifications : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
