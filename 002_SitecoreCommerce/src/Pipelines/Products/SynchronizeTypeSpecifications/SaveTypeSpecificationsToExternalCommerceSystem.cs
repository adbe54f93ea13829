/*
 * Pipeline step whose Process override neither reads nor writes the service pipeline arguments.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeSpecifications
{
  using Sitecore.Commerce.Services.Products;

  public class SaveTypeSpecificationsToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
