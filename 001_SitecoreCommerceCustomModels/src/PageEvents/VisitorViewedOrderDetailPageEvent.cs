/*
 * Records a visitor viewing one order, carrying the customer id and its Guid form, the shop, the
 * order id, a total amount and the Order object. The total is a separate decimal field, so it
 * holds whatever the caller sets and is not read from the Order object.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    using CustomModels.Models;

    /// <summary>
    /// Defines 'View Order' PageEvent
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitorViewedOrderDetailPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed id used by both constructors.
        /// </summary>
        public static readonly Guid ID = new Guid("{E091DD1C-688B-439C-BC41-BB8714BFE66B}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public VisitorViewedOrderDetailPageEvent() : base(ID, DateTime.Now)
        {
        }

        public VisitorViewedOrderDetailPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the customer Id of the User.
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the Guid representation of the customer Id.
        /// </summary>
        public Guid CustomerIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the order Id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the total amount.
        /// </summary>
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// Gets or sets the order Poco.
        /// </summary>
        public Order Order { get; set; }
    }
}
