/*
 * Base for the cart events, holding the fields they share: external and internal user ids, a Guid
 * form of the user id, cart name, cart status, shop name and a Cart object. It has no fixed id of
 * its own. Each subclass supplies its definition id and timestamp through this constructor.
 */
using Sitecore.Commerce.CustomModels.Models;
using System;
using Sitecore.XConnect.Schema;

namespace Sitecore.Commerce.CustomModels.PageEvents
{
    /// <summary>
    /// Defines a Cart specific event
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class CartPageEvent : BaseCustomPageEvent
    {
        /// <summary>
        /// There is no parameterless constructor, so every subclass must pass its own definition
        /// id.
        /// </summary>
        public CartPageEvent(Guid definitionId, DateTime timestamp) : base(definitionId, timestamp)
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
        /// Gets or sets the shopping cart's name
        /// </summary>
        public string CartName { get; set; }

        /// <summary>
        /// Gets or sets the shopping cart's status
        /// </summary>
        public string CartStatus { get; set; }

        /// <summary>
        /// Gets or sets the shop name
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets a Poco object representing the customer cart.
        /// </summary>
        public Cart Cart { get; set; }
    }
}
