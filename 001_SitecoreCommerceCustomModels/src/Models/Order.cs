/*
 * Extends Cart with an order id, order date, tracking number and offline-order flag. It inherits
 * the cart's lists, RemoveAllProperties and RehydrateSensitiveData.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
    using System;
    using Sitecore.XConnect.Schema;

    /// <summary>
    /// Represents an Order.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class Order : Cart
    {
        private bool? _isOfflineOrder;

        /// <summary>
        /// Gets or sets the order identifier.
        /// </summary>
        /// <value>
        /// The order identifier.
        /// </value>
        public string OrderID { get; set; }

        /// <summary>
        /// Gets or sets the order date.
        /// </summary>
        /// <value>
        /// The order date.
        /// </value>
        public DateTime OrderDate { get; set; }

        /// <summary>
        /// Gets or sets the tracking number.
        /// </summary>
        /// <value>
        /// The tracking number.
        /// </value>
        public string TrackingNumber { get; set; }
        
        /// <summary>
        /// Gets or sets a flag indicating if this is an order placed by
        /// an associate after taking an offline order from a customer.
        /// </summary>
        /// <value>
        /// A flag indicating if this is an order placed by
        /// an associate after taking an order offline.
        /// </value>
        public bool? IsOfflineOrder
        {
            // Reading never yields null: a null backing value is replaced by false and stored.
            // Example: after IsOfflineOrder = null, the next get returns false and the field now
            // holds false.
            get => _isOfflineOrder ?? (_isOfflineOrder = false);
            set => _isOfflineOrder = value;
        }
    }
}
