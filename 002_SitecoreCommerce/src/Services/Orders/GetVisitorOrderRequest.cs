/*
 * Carries the order ID, customer ID and shop name needed to fetch one order. The constructor
 * requires all three to be non-empty, while the public setters let callers change them afterward
 * without checks. The obsolete ShopName property stores its value through the base request's
 * shop-name methods.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Orders
{
    using System;

    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.GetVisitorOrder"/> request.
    /// </summary>
    public class GetVisitorOrderRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetVisitorOrderRequest"/> class.
        /// </summary>
        /// <param name="orderID">The order ID.</param>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="shopName">Name of the shop.</param>
        public GetVisitorOrderRequest(string orderID, string customerID, string shopName)
        {
            // All three values must be non-null and non-empty; the first one that fails stops
            // construction.
            Assert.ArgumentNotNullOrEmpty(orderID, "orderID");
            Assert.ArgumentNotNullOrEmpty(customerID, "customerID");
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");

            this.OrderID = orderID;
            this.CustomerID = customerID;
            // This assignment goes through the obsolete property to the base request's
            // SetShopName.
            this.ShopName = shopName;
        }

        /// <summary>
        /// Gets or sets the order ID.
        /// </summary>
        /// <value>
        /// The order ID.
        /// </value>
        public string OrderID { get; set; }

        /// <summary>
        /// Gets or sets the customer ID.
        /// </summary>
        /// <value>
        /// The customer ID.
        /// </value>
        public string CustomerID { get; set; }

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
            // The getter delegates to the base request and has no field of its own.
            get => GetShopName();
            // Unlike the cart requests, this setter is public and runs no check of its own.
            set => SetShopName(value);
        }
    }
}
