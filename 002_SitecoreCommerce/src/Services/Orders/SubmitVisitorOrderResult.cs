using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines the submit visitor order result.
    /// </summary>
    public class SubmitVisitorOrderResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order { get; set; }

        /// <summary>
        /// Gets or sets the cart with errors.
        /// </summary>
        /// <value>
        /// The cart with errors.
        /// </value>
        public Cart CartWithErrors { get; set; }
    }
}
