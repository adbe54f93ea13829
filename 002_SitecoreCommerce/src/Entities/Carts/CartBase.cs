/*
 * The header of a cart: its user, customer and e-mail (each with the key of its value in the
 * contact's GDPR facets), shop, currency, lock and status, type, the buyer and accounting parties
 * and the loyalty card. Clearing extra properties also clears both parties.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;

    [Serializable]
    public class CartBase : MappedEntity
    {
        public string UserId { get; set; }

        public Guid UserIdFacet { get; set; }

        public string CustomerId { get; set; }

        public Guid CustomerIdFacet { get; set; }

        public string Name { get; set; }

        public string ShopName { get; set; }

        public string CurrencyCode { get; set; }

        public bool? IsLocked { get; set; }

        public string Status { get; set; }

        public string CartType { get; set; }

        public CartParty BuyerCustomerParty { get; set; }

        public CartParty AccountingCustomerParty { get; set; }

        public string LoyaltyCardID { get; set; }

        public string Email { get; set; }

        public Guid EmailFacet { get; set; }

        public override void RemoveAllProperties()
        {
            base.RemoveAllProperties();
            this.RemoveAllPropertiesFromEntity(this.AccountingCustomerParty);
            this.RemoveAllPropertiesFromEntity(this.BuyerCustomerParty);
        }
    }
}
