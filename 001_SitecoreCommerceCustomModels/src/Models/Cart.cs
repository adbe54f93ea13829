/*
 * Holds a shopping cart as captured for analytics: lines, adjustments, parties, shipping and
 * payment lists on top of the inherited cart fields. It can strip its entity tree and refill
 * personal values from a contact. Every list starts empty, so reading a property before assignment
 * gives an empty list. RehydrateSensitiveData looks up the cart's facet keys in two GDPR facets of
 * the contact and writes the found values back onto the cart and its parties. Order inherits both
 * methods.
 */
using Sitecore.XConnect;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.Models
{
    using Facets.GDPR;
    using XConnect.Schema;

    /// <summary>
    /// Represents a shopping cart.
    /// </summary>
    [Serializable]
    [DoNotIndex]
    public class Cart: CartBase
    {

        /// <summary>
        /// new List&lt;T&gt;(new List&lt;T&gt;()) copies an empty list, so the result is just a new
        /// empty list. The four fields below use the same pattern.
        /// </summary>
        private List<CartAdjustment> adjustments = new List<CartAdjustment>(new List<CartAdjustment>());

        private List<Party> _partyList = new List<Party>(new List<Party>());

        private List<ShippingInfo> _shippingList = new List<ShippingInfo>(new List<ShippingInfo>());

        private List<PaymentInfo> _paymentList = new List<PaymentInfo>(new List<PaymentInfo>());

        private List<CartLine> cartLines = new List<CartLine>(new List<CartLine>());

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<CartAdjustment> Adjustments
        {
            get
            {
                return adjustments;
            }

            set
            {
                // Adjustments and CartLines pass the new value through Assert.ArgumentNotNull
                // before storing it. Parties, Shipping and Payment below have no such check.
                Assert.ArgumentNotNull(value, nameof(value));
                adjustments = value;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<CartLine> CartLines
        {
            get
            {
                return cartLines;
            }

            set
            {
                Assert.ArgumentNotNull(value, nameof(value));
                cartLines = value;
            }
        }

        /// <summary>
        /// Gets or sets the total for the Cart.
        /// </summary>
        public Total Total { get; set; }

        /// <summary>
        /// Gets or sets the additional information about the Cart.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<Party> Parties
        {
            get
            {
                return _partyList;
            }

            set
            {
                // Stores whatever is given, null included. That is why RehydrateSensitiveData
                // tests Parties for null before looping.
                _partyList = value;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<ShippingInfo> Shipping
        {
            get
            {
                return _shippingList;
            }

            set
            {
                _shippingList = value;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
        public List<PaymentInfo> Payment
        {
            get
            {
                return _paymentList;
            }

            set
            {
                _paymentList = value;
            }
        }

        /// <summary>
        /// Removes all properties from entity tree.
        /// </summary>
        public override void RemoveAllProperties()
        {
            // Base entity properties go first, then each of the five lists is handed to
            // RemoveCollectionProperties, and Total to RemoveAllPropertiesFromEntity.
            base.RemoveAllProperties();
            this.RemoveCollectionProperties(CartLines);
            this.RemoveCollectionProperties(Adjustments);
            this.RemoveCollectionProperties(Parties);
            this.RemoveCollectionProperties(Shipping);
            this.RemoveCollectionProperties(Payment);
            this.RemoveAllPropertiesFromEntity(Total);
        }

        /// <summary>
        /// Rehydrates the sensitive data
        /// </summary>
        /// <param name="contact">The contact</param>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public void RehydrateSensitiveData(Contact contact)
        {
            // contact is used without a null test, so callers must pass a real Contact; the card
            // purchase page events return early on null before reaching this. A null facet only
            // skips its own block below.
            var gDPRStringList = contact.GetFacet<GDPRStringList>("GDPRConnectStringListInfo");
            var gDPRPartyList = contact.GetFacet<GDPRPartyList>("GDPRConnectPartyListInfo");

            if (gDPRStringList != null)
            {
                var userIdFacet = this.UserIdFacet;
                // An empty key means that value was never stored, so the field keeps its current
                // value. Example: with only UserIdFacet set, only UserId is refilled.
                if (userIdFacet != Guid.Empty)
                {
                    this.UserId = gDPRStringList.GetValue(userIdFacet);
                }

                var customerIdFacet = this.CustomerIdFacet;
                if (customerIdFacet != Guid.Empty)
                {
                    this.CustomerId = gDPRStringList.GetValue(customerIdFacet);
                }

                var emailFacet = this.EmailFacet;
                if (emailFacet != Guid.Empty)
                {
                    this.Email = gDPRStringList.GetValue(emailFacet);
                }
            }

            // Each party carries its own key. Example: with three parties whose keys are empty,
            // unmatched and matched, only the third gets RehydrateSensitiveValues. The second is
            // skipped because GetParty returns null for it.
            if (gDPRPartyList != null && this.Parties != null)
            {
                foreach (var party in this.Parties)
                {
                    var facet = party.Facet;
                    if (facet != Guid.Empty)
                    {
                        var gDPRParty = gDPRPartyList.GetParty(facet);
                        if (gDPRParty != null)
                            party.RehydrateSensitiveValues(gDPRParty);
                    }
                }
            }
        }
    }
}
