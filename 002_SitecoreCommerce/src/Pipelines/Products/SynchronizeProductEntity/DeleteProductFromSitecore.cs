/*
 * Deletes a product from the content store when the request marks it for deletion, then stops the
 * product's pipeline. ResolveProductChanges sets UpdateIn to Sitecore for such requests, so it
 * must run before this step.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Diagnostics;
using Sitecore.Commerce.Services.Products;
using Sitecore.Commerce.Products;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Services;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
    public class DeleteProductFromSitecore : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly ProductRepository productRepository;
        private readonly IEntityFactory entityFactory;

        public DeleteProductFromSitecore(ProductRepository productRepository, IEntityFactory entityFactory)
        {
            Assert.ArgumentNotNull(productRepository, "productRepository");
            Assert.ArgumentNotNull(entityFactory, "entityFactory");
            this.productRepository = productRepository;
            this.entityFactory = entityFactory;

        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            ProductSynchronizationRequest request = (ProductSynchronizationRequest)args.Request;

            // Deletions run only when the content store is the side to update.
            if (request.UpdateIn != UpdateIn.Sitecore)
            {
                return;
            }

            if (!string.IsNullOrEmpty(args.Request.Properties["ProductToDelete"] as string))
            {
                // The ID deleted is the request's ProductId, not the value stored under
                // ProductToDelete, which only has to be a non-empty string.
                this.productRepository.DeleteProduct(request.ProductId);

                var message = entityFactory.Create<SystemMessage>("SystemMessage");
                message.Message = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Synchronize product. Product deleted: {0}", request.ProductId);
                args.Result.SystemMessages.Add(message);
                // The abort keeps later steps from acting on the deleted product.
                args.AbortPipeline();
            }
        }
    }
}
