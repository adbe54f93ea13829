/*
 * Decides which side a single product must be written to, using the values stored under "Product"
 * and "ProductFromSitecore". When both values are present the strategy decides. When only one is
 * present, that one decides the side. When neither is present the pipeline is aborted. The chosen
 * product is written back to "Product" and the target side to request.UpdateIn for later steps. A
 * non-empty ProductToDelete skips all of this and sets UpdateIn to Sitecore, which is what
 * DeleteProductFromSitecore checks for.
 */
using Sitecore.Commerce.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;
using Sitecore.Commerce.Entities.Products;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
    public class ResolveProductChanges : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly ISynchronizationStrategy synchronizationStrategy;

        public ResolveProductChanges(ISynchronizationStrategy synchronizationStrategy)
        {
            Assert.IsNotNull(synchronizationStrategy, typeof(ISynchronizationStrategy));
            this.synchronizationStrategy = synchronizationStrategy;
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.IsNotNull(args, typeof(ServicePipelineArgs));
            ProductSynchronizationRequest request = (ProductSynchronizationRequest)args.Request;

            Direction direction = request.Direction;
            Product sitecoreProduct = null;
            Product externalCommerceSystemProduct = null;
            UpdateIn updateIn = UpdateIn.None;

            // A pending deletion is handled before any product lookup, and "Product" is left as it
            // is.
            if (args.Request.Properties["ProductToDelete"] is string && !string.IsNullOrEmpty(args.Request.Properties["ProductToDelete"] as string))
            {
                request.UpdateIn = UpdateIn.Sitecore;
                return;
            }

            if (args.Request.Properties["Product"] is Product)
            {
                sitecoreProduct = args.Request.Properties["Product"] as Product;
            }

            if (args.Request.Properties["ProductFromSitecore"] is Product)
            {
                externalCommerceSystemProduct = args.Request.Properties["ProductFromSitecore"] as Product;
            }

            // The value read from "Product" is passed to the strategy first and the value read
            // from "ProductFromSitecore" second.
            if (sitecoreProduct != null && externalCommerceSystemProduct != null)
            {
                updateIn = this.synchronizationStrategy.Resolve(direction, sitecoreProduct, externalCommerceSystemProduct);
            }
            else if (sitecoreProduct != null)
            {
                updateIn = UpdateIn.Sitecore;
            }
            else if (externalCommerceSystemProduct != null)
            {
                updateIn = UpdateIn.ExternalCommerceSystem;
            }

            // For ExternalCommerceSystem, "Product" is replaced with the value taken from
            // "ProductFromSitecore".
            if (updateIn == UpdateIn.ExternalCommerceSystem)
            {
                args.Request.Properties["Product"] = externalCommerceSystemProduct;
                request.UpdateIn = updateIn;
            }
            else if (updateIn == UpdateIn.Sitecore)
            {
                args.Request.Properties["Product"] = sitecoreProduct;
                request.UpdateIn = updateIn;
            }
            else if (updateIn == UpdateIn.None)
            {
                // This happens when neither product is present or when the strategy answers None;
                // request.UpdateIn is left unchanged.
                args.AbortPipeline();
            }
        }
    }
}
