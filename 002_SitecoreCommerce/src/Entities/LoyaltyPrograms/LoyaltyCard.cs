/*
 * A customer's loyalty card: its number, its customer, its shop and the programs it joined.
 * MoveSensitiveDataToContactFacet keeps the customer id in the contact's GDPR strings and clears it
 * here, as RemoveSensitiveData does for a contact that has no facets.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Utils;

    [Serializable]
    public class LoyaltyCard : MappedEntity
    {
        public string CardNumber { get; set; }

        public string CustomerId { get; set; }

        public string ShopName { get; set; }

        public List<string> ProgramIds { get; set; } = new List<string>();

        public virtual void MoveSensitiveDataToContactFacet(GDPRUtility gdprUtility)
        {
            gdprUtility.AddGDPRString(this.CustomerId);
            this.RemoveSensitiveData();
        }

        public virtual void RemoveSensitiveData()
        {
            this.CustomerId = string.Empty;
        }
    }
}
