/*
 * Asks for the stock locations of a shop, optionally for a given customer; the shop name must not
 * be null and the customer Id may stay null.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;

    #endregion

    /// <summary>
    /// Defines the get stock locations request.
    /// </summary>
    public class GetStockLocationsRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetStockLocationsRequest" /> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="customerId">The customer Id.</param>
        public GetStockLocationsRequest(string shopName, string customerId = null)
        {
            // A null shop name throws here, but an empty string still passes this check.
            Assert.IsNotNull(shopName, nameof(shopName));
            this.ShopName = shopName;
            // Stays null when the caller leaves out the optional argument; nothing here checks it.
            this.CustomerId = customerId;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // No field backs this property; reads and writes go through the GetShopName and
            // SetShopName accessors of the base request.
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets an optional customer Id.</summary>
        /// <value>The customer Id for which to check stock level.</value>
        public string CustomerId { get; set; }
    }
}
