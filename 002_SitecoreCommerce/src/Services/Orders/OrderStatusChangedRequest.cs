/*
 * Carries an order ID, a customer ID and the new status for an order. Each value is validated in
 * the constructor, though the status check is looser than the ID checks.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines an <see cref="OrderServiceProvider.OrderStatusChanged"/> request.
    /// </summary>
    public class OrderStatusChangedRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderStatusChangedRequest"/> class.
        /// </summary>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="orderStatus">The order status.</param>
        public OrderStatusChangedRequest(string orderId, string customerId, string orderStatus)
        {
            // Both IDs must be non-null and non-empty.
            Assert.ArgumentNotNullOrEmpty(orderId, "orderId");
            Assert.ArgumentNotNullOrEmpty(customerId, "customerId");
            // The status only has to be non-null, so an empty string is accepted.
            Assert.ArgumentNotNull(orderStatus, "orderStatus");

            // All three properties have public setters that skip these checks after construction.
            this.OrderId = orderId;
            this.CustomerId = customerId;
            this.OrderStatus = orderStatus;
        }

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>
        /// The order identifier.
        /// </value>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// The customer identifier.
        /// </value>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the order status.
        /// </summary>
        /// <value>
        /// The order status.
        /// </value>
        public string OrderStatus { get; set; }
    }
}
