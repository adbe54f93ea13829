/*
 * Process has an empty body, so this step writes nothing and leaves the request's properties
 * unchanged when the pipeline runs it.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeGlobalSpecifications
{
  /// <summary>
  /// Defines a processor for global specifications which saves entities to the ERP/OMS.
  /// </summary>
  public class SaveGlobalSpecificationsToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
