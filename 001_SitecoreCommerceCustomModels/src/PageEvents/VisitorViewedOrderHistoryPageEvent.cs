/*
 * Records a visitor viewing their order history, carrying the customer id, its Guid form and the
 * shop name; no order data is attached.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines 'List Orders' PageEvent
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class VisitorViewedOrderHistoryPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id that both constructors pass to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{00191383-1474-4BED-9B22-020E7BAD4F74}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public VisitorViewedOrderHistoryPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Takes an explicit event time.
        /// </summary>
        public VisitorViewedOrderHistoryPageEvent(DateTime timestamp) : base(ID, timestamp)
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

    }
}
