/*
 * Pipeline step whose Process override neither reads nor writes the arguments it receives.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeDefaultValues
{
  using Sitecore.Commerce.Services.Products;

  public class SaveTypeDefaultValuesToExternalCommerceSystem : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
