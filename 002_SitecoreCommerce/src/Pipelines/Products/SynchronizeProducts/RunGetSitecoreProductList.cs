/*
 * Runs the getSitecoreProductList pipeline on this same arguments object.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
    public class RunGetSitecoreProductList : RunPipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            this.RunPipeline("commerce.synchronizeProducts.getSitecoreProductList", args);
        }
    }
}
