/*
 * Holds a wish list: shop, name, favourite flag and lines, plus customer and user ids stored
 * beside Guid keys for their protected entries. Lines starts empty and its setter checks for null.
 * The type has no method of its own to refill those ids from a contact. RemoveAllProperties adds
 * no step beyond its base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.Models
{
    using XConnect.Schema;

    /// <summary>
    /// Represents a Wish List.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class WishList : MappedEntity
    {

        /// <summary>
        /// The same empty-copy pattern as Cart, so a new wish list has zero lines.
        /// </summary>
        private List<WishListLine> _lines = new List<WishListLine>(new List<WishListLine>());

        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        /// <value>
        /// The shop name.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the customer id.
        /// </summary>
        /// <value>
        /// The customer id.
        /// </value>
        public string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the Facet of the customer id in GDPR collection.
        /// </summary>
        /// <value>
        /// The Facet of the customer id in GDPR collection.
        /// </value>
        public Guid CustomerIdFacet { get; set; }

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
        /// Gets or sets a value indicating whether this instance is favorite.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is favorite; otherwise, <c>false</c>.
        /// </value>
        public bool IsFavorite { get; set; }

        /// <summary>
        /// Gets or sets the lines.
        /// </summary>
        /// <value>
        /// The lines.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public List<WishListLine> Lines
        {
            get
            {
                return _lines;
            }

            set
            {
                // The new value goes through Assert.ArgumentNotNull before the field is replaced.
                Assert.ArgumentNotNull(value, nameof(value));
                _lines = value;
            }
        }

        /// <summary>
        /// Removes all properties from entity tree.
        /// </summary>
        public override void RemoveAllProperties()
        {
            // Calls only the base implementation; nothing specific to wish lists is removed here.
            base.RemoveAllProperties();
        }
    }
}
