/*
 * Runs the resources sub-pipeline with the same args, so it works on this request's properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeArtifacts
{
  public class RunSynchronizeResources : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeResources", args);
    }
  }
}
