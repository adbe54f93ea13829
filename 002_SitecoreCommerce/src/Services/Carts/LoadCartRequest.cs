/*
 * Carries the inputs for fetching one cart by ID within a shop, with an optional user ID. The shop
 * name and cart ID are validated in the constructor, and all three values have protected setters,
 * so they are fixed after construction except by subclasses.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines a request to get a cart.
    /// </summary>
    public class LoadCartRequest : CartRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadCartRequest"/> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="cartId">The cart id.</param>
        /// <param name="userId">The user Id.</param>
        public LoadCartRequest(string shopName, string cartId, string userId = null)
        {
            // Both the shop name and the cart ID must be non-null and non-empty.
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");
            Assert.ArgumentNotNullOrEmpty(cartId, "cartId");

            // The shop name is stored through the base request's SetShopName via the obsolete
            // property.
            ShopName = shopName;
            CartId = cartId;
            // userId defaults to null and is stored without any check.
            UserId = userId;
        }

        /// <summary>
        /// Gets or sets the name of the shop.
        /// </summary>
        /// <value>
        /// The name of the shop.
        /// </value>
        /// <remarks>
        /// In a future version the caller will be responsible for resolving the shop based on the current storefront.
        /// </remarks>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // The getter delegates to the base request rather than a field of its own.
            get => GetShopName();
            // The protected setter keeps outside callers from bypassing the constructor's check.
            protected set => SetShopName(value);
        }

	    /// <summary>
	    /// Gets the user Id.
	    /// </summary>
	    /// <value>
	    /// The user id.
	    /// </value>
	    public string UserId { get; protected set; }

	    /// <summary>
        /// Gets the cart id.
        /// </summary>
        /// <value>
        /// The cart id.
        /// </value>
        public string CartId { get; protected set; }
    }
}
