/*
 * Carries the shop, the external system that holds the orders, and the acting user for a
 * synchronization of offline orders. None of the three values is validated. The shop goes straight
 * to the base request's SetShopName, and the other two have protected setters.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.SynchronizeOfflineOrders"/> request.
    /// </summary>
    /// <seealso cref="Sitecore.Commerce.Services.Orders.OrdersRequest" />
    public class SynchronizeOfflineOrdersRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizeOfflineOrdersRequest"/> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="externalSystem">Identifies the external system holding the orders to synchronize.</param>
        /// <param name="userId">The operation's user identifier.</param>
        public SynchronizeOfflineOrdersRequest(string shopName, string externalSystem, string userId)
        {
            // The shop name is set through the base method directly; there is no ShopName property
            // on this request.
            this.SetShopName(shopName);
            // This is stored as given, with no null or empty check.
            this.ExternalSystem = externalSystem;
            // The user ID is stored unchecked as well, and only a subclass can change it
            // afterward.
            this.UserId = userId;
        }

        /// <summary>
        /// Gets the name of the external system for the orders to synchronize.
        /// </summary>
        /// <value>
        /// The name of the external system.
        /// </value>
        public string ExternalSystem { get; protected set; }

        /// <summary>
        /// Gets the operation's user.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public string UserId { get; protected set; }
    }
}
