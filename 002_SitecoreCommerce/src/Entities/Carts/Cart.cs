/*
 * A shopping cart: the header of CartBase with its lines, adjustments, parties, shipping and
 * payment, and its total. Every list starts empty. MoveSensitiveDataToContactFacet stores the
 * user id, customer id, e-mail and each party's personal values in the contact's GDPR facets,
 * keeping only their keys here (CustomModels.Models.Cart.RehydrateSensitiveData reads them
 * back); RemoveSensitiveData blanks the same values for a contact that has no facets.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Commerce.Entities.Prices;
    using Sitecore.Commerce.Utils;

    [Serializable]
    public class Cart : CartBase
    {
        /// <summary>
        /// Each list can be replaced through its setter, including by null.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public IList<CartLine> Lines { get; set; } = new List<CartLine>();

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<CartAdjustment> Adjustments { get; set; } = new List<CartAdjustment>();

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<Party> Parties { get; set; } = new List<Party>();

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<ShippingInfo> Shipping { get; set; } = new List<ShippingInfo>();

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<PaymentInfo> Payment { get; set; } = new List<PaymentInfo>();

        /// <summary>
        /// Total has no initializer, so it stays null until a caller sets it.
        /// </summary>
        public Total Total { get; set; }

        /// <summary>
        /// A value goes to a facet only when it is not empty, so an empty value leaves its facet
        /// key as it was. The blanking runs last, because running it first would pass empty strings
        /// to the facets.
        /// </summary>
        public virtual void MoveSensitiveDataToContactFacet(GDPRUtility gdprUtility)
        {
            if (!string.IsNullOrEmpty(this.UserId))
            {
                this.UserIdFacet = gdprUtility.AddGDPRString(this.UserId);
            }

            if (!string.IsNullOrEmpty(this.CustomerId))
            {
                this.CustomerIdFacet = gdprUtility.AddGDPRString(this.CustomerId);
            }

            if (!string.IsNullOrEmpty(this.Email))
            {
                this.EmailFacet = gdprUtility.AddGDPRString(this.Email);
            }

            // Parties can be set to null, hence the check. Each party gets its own facet key,
            // stored on the party.
            if (this.Parties != null)
            {
                foreach (var party in this.Parties)
                {
                    party.Facet = gdprUtility.AddGDPRParty(party);
                }
            }

            this.RemoveSensitiveData();
        }

        /// <summary>
        /// Blanks the user id, customer id, e-mail and each party's personal values whether or not
        /// they were moved. The facet keys are left set.
        /// </summary>
        public virtual void RemoveSensitiveData()
        {
            this.UserId = string.Empty;
            this.CustomerId = string.Empty;
            this.Email = string.Empty;
            if (this.Parties != null)
            {
                foreach (var party in this.Parties)
                {
                    party.ClearSensitiveValues();
                }
            }
        }

        /// <summary>
        /// Clears the header's extra properties first, including both header parties, then those of
        /// each collection and of the total.
        /// </summary>
        public override void RemoveAllProperties()
        {
            base.RemoveAllProperties();
            // Lines is declared as IList, so it is copied into a List holding the same line
            // objects, not clones, before it is passed on.
            this.RemoveCollectionProperties(new List<CartLine>(this.Lines));
            this.RemoveCollectionProperties(this.Adjustments);
            this.RemoveCollectionProperties(this.Parties);
            this.RemoveCollectionProperties(this.Shipping);
            this.RemoveCollectionProperties(this.Payment);
            // Total is a single entity rather than a collection, and it may be null.
            this.RemoveAllPropertiesFromEntity(this.Total);
        }
    }
}
