/*
 * Process has an empty body, so this step writes nothing and leaves the request unchanged.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeDivisions
{
  /// <summary>Defines a processor for divisions which saves entities to the ERP/OMS.</summary>
  public class SaveDivisionsToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
