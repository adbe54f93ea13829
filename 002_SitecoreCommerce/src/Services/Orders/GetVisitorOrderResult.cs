using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines <see cref="OrderServiceProvider.GetVisitorOrder" /> result.
    /// </summary>
    public class GetVisitorOrderResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order { get; set; }
    }
}
