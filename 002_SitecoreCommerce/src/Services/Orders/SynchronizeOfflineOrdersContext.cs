/*
 * Keeps state for the offline-order synchronization pipeline: the orders fetched, and the ID and
 * date of the last order processed. Get lazily creates one instance and stores it in the request
 * context's Properties under a fixed key. Every later Get on the same request context returns that
 * stored instance, so pipeline steps share it.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Sitecore.Commerce.Entities.Orders;

namespace Sitecore.Commerce.Services.Orders
{
    using System;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines a context class for <see cref="OrderServiceProvider.SynchronizeOfflineOrders"/>.
    /// </summary>
    public class SynchronizeOfflineOrdersContext : ServiceProviderRequestContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizeOfflineOrdersContext"/> class.
        /// </summary>
        protected SynchronizeOfflineOrdersContext()
        {
            // These three assignments repeat the defaults the properties would already have.
            this.OfflineOrders = null;
            this.LastOrderSynchronizedId = null;
            this.LastOrderSynchronizedDate = null;
        }

        /// <summary>
        /// Gets or sets the offline orders.
        /// </summary>
        /// <value>
        /// The offline orders.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public ReadOnlyCollection<Order> OfflineOrders { get; set; }

        /// <summary>
        /// Gets or sets the date of the last order that was processed
        /// during orders synchronization.
        /// </summary>
        public DateTime? LastOrderSynchronizedDate { get; set; }

        /// <summary>
        /// Gets or sets the Id of the last order that was processed
        /// during orders synchronization.
        /// </summary>
        public string LastOrderSynchronizedId { get; set; }

        /// <summary>
        /// Gets the context from the request.
        /// </summary>
        /// <param name="requestContext">The request.</param>
        /// <returns>The context.</returns>
        public static SynchronizeOfflineOrdersContext Get(ServiceProviderRequestContext requestContext)
        {
            // If the lookup yields null, or an object that is not this type, the as cast produces
            // null.
            var context = requestContext.Properties["SynchronizeOfflineOrdersContext"] as SynchronizeOfflineOrdersContext;

            // The context is created only once per request context. After that, each caller reuses
            // the stored instance.
            if (context == null)
            {
                // The protected constructor is reachable here because Get is a member of the
                // class.
                context = new SynchronizeOfflineOrdersContext();
                // The new context is written back under the same key, so the next Get finds it
                // instead of making another.
                requestContext.Properties["SynchronizeOfflineOrdersContext"] = context;
            }

            // The instance returned is the stored one, so changes made to it are visible to later
            // steps that call Get.
            return context;
        }
    }
}
