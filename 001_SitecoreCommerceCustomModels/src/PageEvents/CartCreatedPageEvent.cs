/*
 * A cart event for a created cart; its class body holds only the fixed id and the two
 * constructors.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{

    /// <summary>
    /// Defines a Cart Created event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartCreatedPageEvent : CartPageEvent
    {
        public static readonly Guid ID = new Guid("{ECBA01C2-CFD8-41F3-B504-187C4483F871}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public CartCreatedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public CartCreatedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
