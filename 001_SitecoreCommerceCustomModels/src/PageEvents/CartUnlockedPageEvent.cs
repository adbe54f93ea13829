/*
 * A cart event for an unlocked cart; it adds no fields and differs from its sibling events only in
 * its fixed id.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart Unlocked event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartUnlockedPageEvent : CartPageEvent
    {
        public static readonly Guid ID = new Guid("{C5BAB2FD-0E24-4C45-AFEA-3264A56291A9}");

        /// <summary>
        /// Stamps the event with local DateTime.Now.
        /// </summary>
        public CartUnlockedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public CartUnlockedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
