using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines <see cref="OrderServiceProvider.VisitorCancelOrder" /> result.
    /// </summary>
    public class VisitorCancelOrderResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the cancelled order.
        /// </summary>
        /// <value>
        /// The cancelled order.
        /// </value>
        public Order CancelledOrder { get; set; }

        /// <summary>
        /// Gets or sets the cancellation status.
        /// </summary>
        /// <value>
        /// The cancellation status.
        /// </value>
        public OrderCancellation CancellationStatus { get; set; }
    }
}
