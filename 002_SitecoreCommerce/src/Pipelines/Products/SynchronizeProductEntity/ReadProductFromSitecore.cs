/*
 * Loads the product with the request's ProductId through the artifact repository. The result is
 * stored under "ProductFromSitecore", where ResolveProductChanges picks it up.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
    public class ReadProductFromSitecore : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly ArtifactRepository<Product> productRepository;

        public ReadProductFromSitecore(ArtifactRepository<Product> productRepository)
        {
            Assert.ArgumentNotNull(productRepository, "productRepository");
            this.productRepository = productRepository;
        }

        public override void Process(ServicePipelineArgs args)
        {
            ProductSynchronizationRequest request = (ProductSynchronizationRequest)args.Request;
            // An empty ProductId fails here, before any lookup.
            Assert.IsNotNullOrEmpty(request.ProductId, "request.ProductId");

            args.Request.Properties["ProductFromSitecore"] = this.productRepository.Get(request.ProductId);
        }
    }
}
