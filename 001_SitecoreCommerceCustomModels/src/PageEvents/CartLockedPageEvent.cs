/*
 * A cart event for a locked cart; beyond its own fixed definition id, it adds nothing to the
 * shared cart fields.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart Locked event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartLockedPageEvent : CartPageEvent
    {
        public static readonly Guid ID = new Guid("{05A26327-3AB9-4B34-BA1A-36E9AF8563E9}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public CartLockedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public CartLockedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
