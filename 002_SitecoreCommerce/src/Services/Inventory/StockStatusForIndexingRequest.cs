/*
 * Asks for the stock statuses of a product list for indexing; unlike the shop-scoped requests, it
 * carries no shop name, visitor or location.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the GetStockStatusForIndexing Service Request Object.</summary>
    public class StockStatusForIndexingRequest : ServiceProviderRequest
    {
        /// <summary>Initializes a new instance of the <see cref="StockStatusForIndexingRequest" /> class.</summary>
        /// <param name="products">The list of product Ids for which statuses are needed.</param>
        public StockStatusForIndexingRequest(IEnumerable<InventoryProduct> products)
        {
            // A null product sequence throws; an empty one is accepted.
            Assert.IsNotNull(products, "productIds");

            // Stored without copying, so later readers of Products see the caller's own sequence.
            this.Products = products;
        }

        /// <summary>Gets or sets the product identifiers.</summary>
        /// <value>The product identifiers.</value>
        public IEnumerable<InventoryProduct> Products { get; set; }
    }
}
