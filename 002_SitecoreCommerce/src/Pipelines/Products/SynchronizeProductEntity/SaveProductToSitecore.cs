/*
 * Writes a product carried in a synchronization request into the Sitecore item repository and
 * reports it with a system message. The processor acts only when the request targets Sitecore. It
 * then takes the product from the request's property bag and saves it through the injected
 * repository, moving it into a bucket if the request asks for that. Last, it appends a
 * confirmation message naming the request's product id.
 */
using System.Globalization;
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Inventory;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Products;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;
using Sitecore.Globalization;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductEntity
{
    /// <summary>
    /// Defines a processor for saving products to Sitecore repository.
    /// </summary>
    public class SaveProductToSitecore : SaveToSitecoreProcessor
    {
        /// <summary>
        /// The product repository.
        /// </summary>
        private readonly ArtifactRepository<Product> productRepository;

        /// <summary>
        /// The entity factory.
        /// </summary>
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveProductToSitecore" /> class.
        /// </summary>
        /// <param name="productRepository">The product repository.</param>
        /// <param name="entityFactory">The entity factory.</param>
        public SaveProductToSitecore(ArtifactRepository<Product> productRepository, IEntityFactory entityFactory)
        {
            // Both dependencies are required, so a null repository or factory fails construction
            // with an assertion exception rather than failing later inside Process.
            Assert.ArgumentNotNull(productRepository, nameof(productRepository));
            Assert.ArgumentNotNull(entityFactory, nameof(entityFactory));

            this.productRepository = productRepository;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Processes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            // This is a direct cast, so a request of any other type throws InvalidCastException
            // here instead of being skipped.
            ProductSynchronizationRequest request = (ProductSynchronizationRequest)args.Request;
            // A synchronization aimed at the external system leaves Sitecore untouched, so the
            // processor returns without saving or adding a message.
            if (request.UpdateIn != UpdateIn.Sitecore)
            {
                return;
            }

            // The product is read from the request's Properties bag under the key "Product". The
            // as-cast turns an entry of another type into null, which the next assertion rejects.
            Product product = args.Request.Properties["Product"] as Product;
            Assert.IsNotNull(product, @"Product must not be null.");
            Assert.IsNotNullOrEmpty(request.Language, @"request.Language");
            UpdateStatus(Translate.Text("Synchronizing product"), product.Name);

            productRepository.Save(product, request.MoveToBucket);
            // The message is created through the entity factory under the name "SystemMessage" and
            // then cast, so whatever the factory returns for that name must be a SystemMessage.
            SystemMessage systemMessage = (SystemMessage)entityFactory.Create("SystemMessage");
            systemMessage.Message = string.Format(CultureInfo.InvariantCulture, "Product synchronized: {0}", request.ProductId);
            args.Result.SystemMessages.Add(systemMessage);
        }
    }
}
