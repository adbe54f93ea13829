/*
 * A wish list lines event for added lines, taking the wish list fields and line list from its base
 * and adding only its fixed definition id.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines the Lines added to Wish List event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LinesAddedToWishListPageEvent : WishListLinesPageEvent
    {
        public static readonly Guid ID = new Guid("{CFC81CCE-83D3-4A63-9EE3-ACB8ED7E9603}");

        /// <summary>
        /// The timestamp defaults to local time.
        /// </summary>
        public LinesAddedToWishListPageEvent() : base(ID, DateTime.Now)
        {
        }

        public LinesAddedToWishListPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
