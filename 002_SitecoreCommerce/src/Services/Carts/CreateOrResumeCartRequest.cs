/*
 * Carries the inputs for getting a user's cart, or making one when none exists: a required shop
 * name and user ID, plus an optional cart name and customer ID. The constructor validates the two
 * required values and stores all four, and the shop name is kept through the base request's
 * shop-name methods.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Carts
{
    using System;

    /// <summary>
    /// Defines a request to create a new cart or get the customer's cart if it exists.
    /// </summary>
    public class CreateOrResumeCartRequest : CartRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateOrResumeCartRequest"/> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="userId">The user Id.</param>
        /// <param name="cartName">Name of the cart.</param>
        /// <param name="customerId">The customer ID.</param>
        public CreateOrResumeCartRequest(string shopName, string userId, string cartName = null, string customerId = null)
        {
            // Both checks reject null as well as empty strings, so a blank shop or user never
            // reaches the pipeline.
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");
            Assert.ArgumentNotNullOrEmpty(userId, "userId");

            // This assignment goes through the obsolete property's protected setter into the base
            // request's SetShopName.
            ShopName = shopName;
            // UserId has a protected setter, so after construction only a subclass can change it.
            UserId = userId;
            // cartName defaults to null when omitted and is stored without checks. Name also has a
            // public setter.
            Name = cartName;
            // customerId is optional and may be null. Despite its summary, CustomerId has a public
            // setter.
            CustomerId = customerId;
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
            get => GetShopName();
            protected set => SetShopName(value);
        }

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public string UserId { get; protected set; }

        /// <summary>
        /// Gets or sets the cart name.
        /// </summary>
        /// <value>
        /// The cart name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets the customer Id.
        /// </summary>
        /// <value>
        /// The customer identifier.
        /// </value>
        public string CustomerId { get; set; }
    }
}
