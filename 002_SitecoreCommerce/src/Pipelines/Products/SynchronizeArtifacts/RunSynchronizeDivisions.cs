/*
 * Runs the divisions sub-pipeline with the same args, so it works on this request's properties.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeArtifacts
{
  public class RunSynchronizeDivisions : RunPipelineProcessor<ServicePipelineArgs>
  {
    public override void Process(ServicePipelineArgs args)
    {
      this.RunPipeline("commerce.synchronizeProducts.synchronizeDivisions", args);
    }
  }
}
