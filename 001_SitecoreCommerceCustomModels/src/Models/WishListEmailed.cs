namespace Sitecore.Commerce.CustomModels.Models
{
    using System;
    using Sitecore.XConnect.Schema;

    /// <summary>
    /// Represents a wish list emailed event.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishListEmailed
    {
        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The external identifier.
        /// </value>
        public string ExternalId { get; set;  }

        /// <summary>
        /// Gets or sets the user account identifier.
        /// </summary>
        /// <value>
        /// The user account identifier.
        /// </value>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the user id in User Profile Collection.
        /// </summary>
        /// <value>
        /// The Facet of the user id in User Profile Collection.
        /// </value>
        public Guid UserIdFacet { get; set; }

        /// <summary>
        /// Gets or sets name of wish list.
        /// </summary>
        /// <value>
        /// The name of wish list.
        /// </value>
        public string WishListName { get; set; }
                
        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        /// <value>
        /// The shop name.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the wish list.
        /// </summary>
        /// <value>
        /// The wish list.
        /// </value>
        public WishList WishListObject { get; set; }
    }
}
