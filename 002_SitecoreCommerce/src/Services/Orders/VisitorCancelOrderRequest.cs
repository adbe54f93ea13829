/*
 * Carries the order ID, customer ID and shop name for a visitor's request to cancel an order, plus
 * an optional list of order-line external IDs. The constructor validates the three IDs, but it
 * never touches the line list, which stays null until a caller assigns it. The shop name goes
 * through the base request's shop-name methods.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.Services.Orders
{
    using System;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.VisitorCancelOrder"/> request.
    /// </summary>
    public class VisitorCancelOrderRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisitorCancelOrderRequest"/> class.
        /// </summary>
        /// <param name="orderID">The order ID.</param>
        /// <param name="customerID">The customer ID.</param>
        /// <param name="shopName">Name of the shop.</param>
        public VisitorCancelOrderRequest(string orderID, string customerID, string shopName)
        {
            // The order ID, customer ID and shop name must each be non-null and non-empty.
            Assert.ArgumentNotNullOrEmpty(orderID, "orderID");
            Assert.ArgumentNotNullOrEmpty(customerID, "customerID");
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");

            // OrderLineExternalIds is not assigned in the constructor, so a request built only
            // from these arguments has null there.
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
        /// Gets or sets the order external line ids to cancel.
        /// </summary>
        /// <value>
        /// The cancelled order external ids.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "By design.")]
        public List<string> OrderLineExternalIds { get; set; }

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
            // The getter delegates to the base request instead of a backing field.
            get => GetShopName();
            // The setter is public and unchecked, so a later assignment can bypass the
            // constructor's non-empty rule.
            set => SetShopName(value);
        }
    }
}
