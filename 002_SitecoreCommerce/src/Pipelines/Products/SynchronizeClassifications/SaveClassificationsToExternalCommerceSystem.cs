/*
 * Process has an empty body, so this step leaves the pipeline arguments unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeClassifications
{
  public class SaveClassificationsToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
