/*
 * A wish list lines event for updated lines; it inherits all of the wish list and line fields and
 * adds only its fixed definition id.
 */
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{

    /// <summary>
    /// Defines the Lines Updated on Wish List event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class LinesUpdatedOnWishListPageEvent : WishListLinesPageEvent
    {
        public static readonly Guid ID = new Guid("{8A3F1E20-9B21-438C-8825-6119B83AAD8A}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public LinesUpdatedOnWishListPageEvent() : base(ID, DateTime.Now)
        {
        }

        public LinesUpdatedOnWishListPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }
    }
}
