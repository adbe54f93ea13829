/*
 * Pipeline step whose Process override makes no change to the arguments passed in.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class ResolveTypeSpecificationsChanges : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
