/*
 * Runs the getExternalCommerceSystemProductList pipeline on this same arguments object.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
    public class RunGetExternalCommerceSystemProductList : RunPipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            this.RunPipeline("commerce.synchronizeProducts.getExternalCommerceSystemProductList", args);
        }
    }
}
