/*
 * Records a synchronization of offline orders for a user. It carries the user id and its Guid
 * form, the shop, the external system name, the time of the last synchronized order, the number of
 * orders synchronized and the list of their ids. LastOrderSynchronizedDate is nullable, so it may
 * be absent. The count is its own field rather than the length of the id list, and the list stays
 * null until it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines an Offline Orders Synchronized event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class OfflineOrdersSynchronizedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id that both constructors pass to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{B102F3E6-573A-4F64-BDAC-06EF8E678948}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public OfflineOrdersSynchronizedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Takes an explicit event time instead of the current local time.
        /// </summary>
        public OfflineOrdersSynchronizedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the user id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the Guid representation of the UserId
        /// </summary>
        public Guid UserIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the Shop Name
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the external system name
        /// </summary>
        public string ExternalSystem { get; set; }

        /// <summary>
        /// Gets or sets the datetime of the when the last order was synchronized with the customer profile.
        /// </summary>
        public DateTime? LastOrderSynchronizedDate { get; set; }

        /// <summary>
        /// Gets or sets the number of the orders that were being synchronized in the last Offline Order synch.
        /// </summary>
        public int NumberOfOrdersSynchronized { get; set; }

        /// <summary>
        /// Gets or sets the list of IDs of all the orders that was marked as synchronized.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<string> SynchronizedOrderIdsList { get; set; }
    }
}
