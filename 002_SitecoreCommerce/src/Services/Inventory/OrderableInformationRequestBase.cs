/*
 * Gives pre-order and back-order queries a shared request shape: a shop, a non-null product
 * sequence, and a visitor and a location that both start null. Setting ShopName here also
 * sets the shop name on the base request.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Defines the OrderableInformationRequestBase.
    /// </summary>
    public class OrderableInformationRequestBase : ServiceProviderRequest
    {
        /// <summary>Initializes a new instance of the <see cref="OrderableInformationRequestBase" /> class.</summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="products">The products.</param>
        public OrderableInformationRequestBase(string shopName, IEnumerable<InventoryProduct> products)
        {
            // Null products throws; the shop name is not checked.
            Assert.IsNotNull(products, nameof(products));

            // The name is stored in this property and also passed to SetShopName, so the shop
            // reaches the base request too; assigning ShopName later updates the base as well.
            this.ShopName = shopName;
            this.SetShopName(shopName);
            this.Products = products;
            this.VisitorId = null;
            this.Location = null;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get
            {
                return this.shopName;
            }

            set
            {
                this.shopName = value;
                this.SetShopName(value);
            }
        }

        /// <summary>The stored shop name.</summary>
        private string shopName;

        /// <summary>Gets or sets the product identifiers.</summary>
        /// <value>The product identifiers.</value>
        public IEnumerable<InventoryProduct> Products { get; set; }

        /// <summary>Gets or sets the visitor identifier.</summary>
        /// <value>The visitor identifier.</value>
        public string VisitorId { get; set; }

        /// <summary>Gets or sets the location identifier.</summary>
        /// <value>The location identifier.</value>
        public string Location { get; set; }
    }
}
