/*
 * Process has an empty body and runs no sub-pipeline, leaving the request unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeManufacturers
{
  public class ReadExternalCommerceSystemManufacturers : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
