/*
 * Records a visitor cancelling an order. It has the same customer, shop, order id, total and Order
 * fields as the order detail event, plus an integer CancellationStatus. It is a separate
 * BaseCustomPageEvent subclass, so the two events share no code.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    using CustomModels.Models;

    /// <summary>
    /// Defines 'Cancel Order' PageEvent
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitorOrderCancelPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id that both constructors pass to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{FC96DFB4-CBBD-4522-AFBC-51044E687253}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public VisitorOrderCancelPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Lets the caller record the event at a given time rather than now.
        /// </summary>
        public VisitorOrderCancelPageEvent(DateTime timestamp) : base(ID, timestamp)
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

        /// <summary>
        /// Gets or sets the cancellation status.
        /// </summary>
        public int CancellationStatus { get; set; }
    }
}
