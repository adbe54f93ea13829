/*
 * Records an order's status change as two strings, the order id and the new status; it carries no
 * customer or shop data.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines 'Order Status Changed' event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class OrderStatusChangedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id passed by both constructors.
        /// </summary>
        public static readonly Guid ID = new Guid("{53C8082E-EEC9-44C8-8FFB-6BF046ABE801}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public OrderStatusChangedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public OrderStatusChangedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the order Id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the orders new status.
        /// </summary>
        public string OrderStatus { get; set; }
    }
}
