/*
 * Records the creation of a wish list: external and internal user ids, the Guid form of the user
 * id, the wish list name and shop, and the WishList object. It stands alone under
 * BaseCustomPageEvent rather than sharing a wish list base with the deleted and printed events,
 * although its fields are the same.
 */
using System;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines the Wish List Created event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListCreatedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// A fixed definition id that both constructors pass to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{3B8E2449-1BEA-490B-A0E8-F3358001897B}");

        /// <summary>
        /// The timestamp defaults to local DateTime.Now.
        /// </summary>
        public WishListCreatedPageEvent() : base(ID, DateTime.Now)
        {
        }

        public WishListCreatedPageEvent(DateTime timestamp) : base(ID, timestamp)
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
