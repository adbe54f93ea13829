/*
 * Pipeline step whose Process override reads and changes nothing in its arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class ReadSitecoreTypeSpecifications : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
