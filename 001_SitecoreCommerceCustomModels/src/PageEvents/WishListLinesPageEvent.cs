/*
 * Base for the added, removed and updated wish list line events. It holds the user ids, the wish
 * list name and shop, a WishList object and the list of WishListLine objects the event affects. It
 * has no fixed id, so each subclass passes its own definition id and timestamp through its only
 * constructor. WishListLines stays null until it is assigned.
 */
using Sitecore.Commerce.CustomModels.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Wish List Lines specific event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListLinesPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// Having no parameterless constructor forces subclasses to supply a definition id.
        /// </summary>
        public WishListLinesPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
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

        /// <summary>
        /// Gets or sets a list of Poco objects representing the wish list lines of the event.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<WishListLine> WishListLines { get; set; }
    }
}
