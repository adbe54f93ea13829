/*
 * Carries a customer ID, shop name and optional state filter for listing a customer's orders. The
 * customer ID and shop name must be non-empty at construction, and the shop name is kept through
 * the base request's shop-name methods. The state filter may be null.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Orders
{
    using System;

    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.GetVisitorOrders"/> request.
    /// </summary>
    public class GetVisitorOrdersRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetVisitorOrdersRequest"/> class.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="stateFilter">The state filter.</param>
        public GetVisitorOrdersRequest(string customerID, string shopName, string stateFilter = null)
        {
            // Both required values reject null and empty strings.
            Assert.ArgumentNotNullOrEmpty(customerID, "customerID");
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");

            this.CustomerID = customerID;
            // This is stored through the base request's SetShopName, by way of the obsolete
            // property.
            this.ShopName = shopName;
            // stateFilter defaults to null and is stored without any check.
            this.StateFilter = stateFilter;
        }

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
            // The getter reads the base request's stored shop name.
            get => GetShopName();
            // The setter is public and forwards without validating, unlike the constructor.
            set => SetShopName(value);
        }

        /// <summary>
        /// Gets or sets the state filter.
        /// </summary>
        /// <value>
        /// The state filter.
        /// </value>
        public string StateFilter { get; set; }
    }
}
