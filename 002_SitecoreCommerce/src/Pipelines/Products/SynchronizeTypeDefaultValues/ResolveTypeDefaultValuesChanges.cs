/*
 * Pipeline step whose Process override makes no change to the service pipeline arguments it gets.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeTypeDefaultValues
{
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;

  public class ResolveTypeDefaultValuesChanges : PipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
    }
  }
}
