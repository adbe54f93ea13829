/*
 * A cart event for a deleted cart, carrying only the shared cart fields under its own fixed
 * definition id.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart Deleted event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartDeletedPageEvent : CartPageEvent
    {
        public static readonly Guid ID = new Guid("{BFB6CBFE-7D8A-43E0-B356-36A6DC4AE126}");

        public CartDeletedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Lets the caller supply the event time instead of the current local time.
        /// </summary>
        public CartDeletedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
