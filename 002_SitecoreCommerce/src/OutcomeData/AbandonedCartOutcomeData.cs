/*
 * Outcome record for an abandoned cart that holds the shop name, the cart's external id and the
 * cart, writes them into a string dictionary and reads them back. Serialize reduces the cart to
 * its base Cart type and strips or relocates sensitive data before storing it. The monetary value
 * is the negated cart total.
 */
namespace Sitecore.Commerce.OutcomeData
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Utils;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Represents an outcome of an abandoned cart.
    /// </summary>
    public class AbandonedCartOutcomeData : BaseOutcomeData
    {
        /// <summary>
        /// Gets or sets the shop name.
        /// </summary>
        /// <value>
        /// The shop name.
        /// </value>
        public string ShopName { get; set; }

        /// <summary>
        /// Gets or sets the external identifier.
        /// </summary>
        /// <value>
        /// The external identifier.
        /// </value>
        public string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        public Cart Cart { get; set; }

        /// <summary>
        /// Initializes the specified external identifier.
        /// </summary>
        /// <param name="externalId">The external identifier.</param>
        /// <param name="shopName">The shop name.</param>
        /// <param name="cart">The cart.</param>
        public void Initialize(string externalId, string shopName, Cart cart)
        {
            // All three values must be present: empty ids and a null cart are rejected before
            // anything is assigned.
            Assert.ArgumentNotNullOrEmpty(externalId, "externalId");
            Assert.ArgumentNotNullOrEmpty(shopName, "shopName");
            Assert.ArgumentNotNull(cart, "cart");

            this.ExternalId = externalId;
            this.ShopName = shopName;
            this.Cart = cart;
        }

        /// <summary>
        /// Serializes the specified values.
        /// </summary>
        /// <param name="values">The values.</param>
        public override void Serialize(Dictionary<string, string> values)
        {
            // Dictionary.Add throws if a key is already present, so values must not already hold
            // ShopName, ExternalId or Cart.
            values.Add("ShopName", this.ShopName);
            values.Add("ExternalId", this.ExternalId);

            // need to remove derived portions in order to get just the mapped values, otherwise we are storing things we can't add mappings for
            this.Cart = this.Cart.ToBaseType<Cart>();

            // The reduced cart replaces the Cart property, so after Serialize the object keeps
            // only the stripped cart. Anonymous users lose their sensitive data outright. For
            // known users it is moved into the contact facet and submitted before the utility is
            // disposed.
            if (this.IsAnonymousUser)
            {
                this.Cart.RemoveSensitiveData();
            }
            else
            {
                using (GDPRUtility utility = new GDPRUtility())
                {
                    this.Cart.MoveSensitiveDataToContactFacet(utility);
                    utility.Submit();
                }
            }

            this.AddEntityToSimpleValues(this.Cart, values, "Cart");
        }

        /// <summary>
        /// Deserializes the specified values.
        /// </summary>
        /// <param name="values">The values.</param>
        public override void Deserialize(Dictionary<string, string> values)
        {
            // The two names are read as mandatory values and the cart as an optional one, before
            // the base class reads its own values.
            this.ExternalId = this.GetMandatoryValueAsString("ExternalId", values);
            this.ShopName = this.GetMandatoryValueAsString("ShopName", values);
            this.Cart = this.GetOptionalValueAsObject<Cart>("Cart", values);

            base.Deserialize(values);
        }

        /// <inheritdoc />
        public override decimal GetMonetaryValue()
        {
            if (this.Cart.Total == null)
            {
                return 0.0M;
            }

            // Negates the total: a cart of 75.00 gives -75.00, and a cart with no Total gives 0.
            return -this.Cart.Total.Amount;
        }

        /// <inheritdoc />
        public override string GetCurrencyCode()
        {
            return this.Cart.CurrencyCode;
        }
    }
}
