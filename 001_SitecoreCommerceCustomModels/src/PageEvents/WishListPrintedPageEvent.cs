/*
 * Records that a wish list was printed, carrying external and internal user ids, the Guid form of
 * the user id, the wish list name, its shop and a WishList object. It derives from
 * BaseCustomPageEvent rather than WishListLinesPageEvent, so it has the same wish list fields but
 * no line list.
 */
using Sitecore.Commerce.CustomModels.Models;
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{

    /// <summary>
    /// Defines the Wish List Printed event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListPrintedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id used by both constructors.
        /// </summary>
        public static readonly Guid ID = new Guid("{E9CC5C5B-072B-4CD9-B294-C3812B599E2B}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public WishListPrintedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public WishListPrintedPageEvent(DateTime timestamp) : base(ID, timestamp)
        {
        }

        /// <summary>
        /// Gets or sets the external system's user identifier.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the user id
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the Guid representation of the UserId
        /// </summary>
        public Guid UserIdFacet { get; set; }

        /// <summary>
        /// Gets or sets the wish list's name
        /// </summary>
        public string WishListName { get; set; }

        /// <summary>
        /// Gets or sets the wish list's store
        /// </summary>
        public string ShopName { get; set; }
        
        /// <summary>
        /// Gets or sets a Poco object representing a wish list
        /// </summary>
        public WishList WishList { get; set; }
    }
}
