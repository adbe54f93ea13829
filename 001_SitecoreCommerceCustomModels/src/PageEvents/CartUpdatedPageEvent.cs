/*
 * Records a cart update with the customer id, the cart name, the shop name and a Cart object.
 * Unlike the other cart events, it derives from BaseCustomPageEvent rather than CartPageEvent, so
 * it has CustomerId in place of the user identifiers and cart status.
 */
using Sitecore.Commerce.CustomModels.Models;
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart Updated event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartUpdatedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A shared definition id that both constructors pass to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{33F445E7-EABB-4718-BB4F-61E977F79E43}");

        public CartUpdatedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public CartUpdatedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        public string CustomerId { get; set; }

        public string CartName { get; set; }

        /// <summary>
        /// Gets or sets the shop name
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets a Poco object representing the customer cart.
        /// </summary>
        public Cart Cart { get; set; }
    }
}
