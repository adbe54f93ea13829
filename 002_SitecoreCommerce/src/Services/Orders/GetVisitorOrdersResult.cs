using System.Collections.Generic;
using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines <see cref="OrderServiceProvider.GetVisitorOrders" /> result.
    /// </summary>
    public class GetVisitorOrdersResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the order headers.
        /// </summary>
        /// <value>
        /// The order headers.
        /// </value>
        public IReadOnlyCollection<OrderHeader> OrderHeaders { get; set; }
    }
}
