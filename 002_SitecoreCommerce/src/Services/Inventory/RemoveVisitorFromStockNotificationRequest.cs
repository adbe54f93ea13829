/*
 * Asks for one visitor to be taken off the back-in-stock notice list of one product in a shop. The
 * constructor requires the shop, the visitor and the product, and leaves Location null. The
 * request then goes to InventoryServiceProvider.RemoveVisitorFromStockNotification, which runs the
 * matching pipeline.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;

    #endregion

    public class RemoveVisitorFromStockNotificationRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveVisitorFromStockNotificationRequest" /> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="visitorId">The visitor to be removed.</param>
        /// <param name="product">The product to remove the visitor from the stock notices list for.</param>
        public RemoveVisitorFromStockNotificationRequest(string shopName, string visitorId, InventoryProduct product)
        {
            // Each of the three arguments is checked for null only, so an empty shop name or
            // visitor Id still passes.
            Assert.IsNotNull(shopName, nameof(shopName));
            Assert.IsNotNull(visitorId, nameof(visitorId));
            Assert.IsNotNull(product, nameof(product));

            this.ShopName = shopName;
            this.VisitorId = visitorId;
            this.Product = product;
            // No location is set by default; a caller that needs a site-specific list assigns
            // Location after construction.
            this.Location = null;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // Reads and writes go through the shop-name accessors of the base request rather than
            // a field of this class.
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the unique identifier of the visitor requesting to be notified when a specific product becomes available in stock.</summary>
        /// <value>The visitor Id.</value>
        public string VisitorId { get; set; }

        /// <summary>Gets or sets the product to be added to the stock notices list for.</summary>
        /// <value>The products.</value>
        public InventoryProduct Product { get; set; }

        /// <summary>Provides the site specific location for these stock notifications.</summary>
        /// <value>The location identifier.</value>
        public string Location { get; set; }
    }
}
