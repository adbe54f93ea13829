/*
 * Process has an empty body, so this step writes nothing and leaves the request's properties
 * unchanged when the pipeline runs it.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypeSpecifications
{
  /// <summary>Defines a processor for products type specifications which saves entities to the ERP/OMS.</summary>
  public class SaveProductTypeSpecificationsToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
