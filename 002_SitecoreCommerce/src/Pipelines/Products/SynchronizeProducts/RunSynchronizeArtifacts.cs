/*
 * Runs the synchronizeArtifacts pipeline on this same arguments object.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
    public class RunSynchronizeArtifacts : RunPipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            this.RunPipeline("commerce.synchronizeProducts.synchronizeArtifacts", args);
        }
    }
}
