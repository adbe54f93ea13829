/*
 * Records a back-in-stock notification by keeping the pipeline's ProductsAreBackInStockRequest
 * itself. Initialize converts each requested product through ToBaseType to InventoryProduct and
 * puts a read-only list back on the request. Serialize stores the whole request under one key, and
 * Deserialize reads it back.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using Sitecore.Commerce.Pipelines;
    using System.Collections.Generic;
    using Entities.Inventory;
    using Services.Inventory;
    using Sitecore.Commerce.Data;
    using Sitecore.Diagnostics;

    /// <summary>
    /// The analytics data for back in stock services
    /// </summary>
    public class ProductsAreBackInStockAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the products back in stock request
        /// </summary>
        public ProductsAreBackInStockRequest Request { get; set; }

        /// <summary>
        /// Initializes the analytics data.
        /// </summary>
        /// <param name="args">The args.</param>
        public override void Initialize(ServicePipelineArgs args)
        {
            base.Initialize(args);

            // Request is the same object as the pipeline's request, so replacing Products below
            // also changes what the pipeline holds.
            this.Request = this.GetRequestFromArgs();

            if (this.Request.Products != null)
            {
                // Copies the products into a new list, so the converted entries are written there
                // rather than into the collection the request held.
                var inventoryProducts = new List<InventoryProduct>(this.Request.Products);
                // Counts down. With three products, i takes the values 2, 1 and 0, and the loop
                // ends when the check sees 0.
                for (var i = inventoryProducts.Count; i-- > 0;)
                {
                    inventoryProducts[i] = inventoryProducts[i].ToBaseType<InventoryProduct>();
                }

                // AsReadOnly wraps the new list without copying it.
                this.Request.Products = inventoryProducts.AsReadOnly();
            }
        }

        /// <summary>
        /// Serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // Indexer assignment replaces an existing ProductsBackInStock entry, whereas Add would
            // throw on a duplicate key in a Dictionary.
            customValues["ProductsBackInStock"] = this.Request;
        }

        /// <summary>
        /// De-serializes the analytics data.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            this.Request = this.GetMandatoryCustomValueAsObject<ProductsAreBackInStockRequest>("ProductsBackInStock", customValues);

            base.Deserialize(customValues);
        }

        /// <summary>
        /// Gets the request.
        /// </summary>
        /// <returns>The request.</returns>
        protected virtual ProductsAreBackInStockRequest GetRequestFromArgs()
        {
            // The assertion fails for any other request type, so the cast below only sees a
            // ProductsAreBackInStockRequest.
            Assert.IsTrue(this.ServicePipelineArgs.Request is ProductsAreBackInStockRequest, "args.Request is ProductsAreBackInStockRequest");
            return (ProductsAreBackInStockRequest)(this.ServicePipelineArgs.Request);
        }
    }
}
