/*
 * Reports that a set of a shop's products is in stock again. Both the shop name and the products
 * are required at construction, and InventoryServiceProvider then passes the request to the
 * products-back-in-stock pipeline.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>The products are back in stock request.</summary>
    public class ProductsAreBackInStockRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductsAreBackInStockRequest" /> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="products">The products.</param>
        public ProductsAreBackInStockRequest(string shopName, IEnumerable<InventoryProduct> products)
        {
            // These are null checks only, so an empty shop name or an empty product sequence still
            // passes.
            Assert.IsNotNull(shopName, nameof(shopName));
            Assert.IsNotNull(products, nameof(products));

            this.ShopName = shopName;
            // The caller's sequence is stored as given, without copying.
            this.Products = products;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // Stored through the shop-name accessors of the base request, not in a field here.
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the products.</summary>
        /// <value>The products.</value>
        public IEnumerable<InventoryProduct> Products { get; set; }
    }
}
