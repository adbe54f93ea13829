/*
 * A wish list lines event for removed lines, taking the shared wish list fields and line list from
 * its base and adding its own definition id.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{

    /// <summary>
    /// Defines the Lines Removed from Wish List event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LinesRemovedFromWishListPageEvent : WishListLinesPageEvent
    {
        public static readonly Guid ID = new Guid("{9F1D0B31-7A47-47AD-ACD4-5473A6DE59FD}");

        public LinesRemovedFromWishListPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Lets the caller set the event time explicitly.
        /// </summary>
        public LinesRemovedFromWishListPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
