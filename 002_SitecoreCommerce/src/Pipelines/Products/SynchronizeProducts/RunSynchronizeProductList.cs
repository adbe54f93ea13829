/*
 * Hands the combined product ID list to the synchronizeProductList pipeline. It builds a new
 * request from "ProductIds" that copies the run's language and direction. The new arguments share
 * this run's Result, so messages from that pipeline collect in the same place.
 */
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Products;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
    public class RunSynchronizeProductList : RunPipelineProcessor<ServicePipelineArgs>
    {
        public override void Process(ServicePipelineArgs args)
        {
            SynchronizationRequest request = (SynchronizationRequest)args.Request;
            IEnumerable<string> property = args.Request.Properties["ProductIds"] as IEnumerable<string>;
            // If ProductIds is missing or not a string sequence, the pipeline is not run.
            if (property == null)
                return;
            ServicePipelineArgs servicePipelineArgs = new ServicePipelineArgs((ServiceProviderRequest)new SynchronizeProductListRequest(property)
            {
                Language = request.Language,
                Direction = request.Direction
            }, args.Result);
            this.RunPipeline("commerce.synchronizeProducts.synchronizeProductList", servicePipelineArgs, args.Request);
        }
    }
}
