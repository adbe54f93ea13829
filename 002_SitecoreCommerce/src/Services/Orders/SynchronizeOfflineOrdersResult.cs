namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines the <see cref="OrderServiceProvider.SynchronizeOfflineOrders"/> result.
    /// </summary>
    /// <seealso cref="Sitecore.Commerce.Services.Orders.OrdersResult" />
    public class SynchronizeOfflineOrdersResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the count of orders synchronized.
        /// </summary>
        /// <value>
        /// The orders synchronized count.
        /// </value>
        public int OrdersSynchronizedCount { get; set; }
    }
}
