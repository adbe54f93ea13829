/*
 * Pipeline step whose Process override reads and changes nothing in its arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeDefaultValues
{
  using Sitecore.Commerce.Services.Products;

  public class ReadSitecoreTypeDefaultValues : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
