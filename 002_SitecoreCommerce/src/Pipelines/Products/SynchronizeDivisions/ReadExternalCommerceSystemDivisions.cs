/*
 * Process has an empty body and runs no sub-pipeline.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeDivisions
{
  public class ReadExternalCommerceSystemDivisions : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
