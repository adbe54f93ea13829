/*
 * Process has an empty body, so this step writes nothing and leaves the request's properties
 * unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeManufacturers
{
  /// <summary>Defines a processor for manufacturers which saves entities to the ERP/OMS. </summary>
  public class SaveManufacturersToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
