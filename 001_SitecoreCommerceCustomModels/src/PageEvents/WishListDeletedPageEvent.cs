/*
 * Records the deletion of a wish list with the user ids, the wish list name and shop, and a
 * WishList object. Its fields match those of the printed and created wish list events, but it is a
 * separate BaseCustomPageEvent subclass with its own definition id, so it has no line list.
 */
using System;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines the Wish List Deleted event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListDeletedPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// Both constructors pass this fixed id to the base.
        /// </summary>
        public static readonly Guid ID = new Guid("{AC0FD332-8793-4E38-B4BC-7D38BA0F5EAC}");

        public WishListDeletedPageEvent() : base(ID, DateTime.Now)
        {
        }

        /// <summary>
        /// Use this constructor to set the event time explicitly rather than taking local
        /// DateTime.Now.
        /// </summary>
        public WishListDeletedPageEvent(DateTime timestamp) : base(ID, timestamp)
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
