/*
 * A customer: its name, whether it is disabled, the shops and users it belongs to, its parties and
 * its payment methods. MoveSensitiveDataToContactFacet keeps each payment method in the contact's
 * GDPR payment list and clears the customer's name and payment references here, as
 * RemoveSensitiveData does for a contact that has no facets.
 */
namespace Sitecore.Commerce.Entities.Customers
{
    using System;
    using System.Collections.Generic;
    using Sitecore.Commerce.Utils;

    [Serializable]
    public class CommerceCustomer : MappedEntity
    {
        public string Name { get; set; }

        public bool IsDisabled { get; set; }

        public List<string> Shops { get; set; } = new List<string>();

        public List<string> Users { get; set; } = new List<string>();

        public List<CustomerParty> Parties { get; set; } = new List<CustomerParty>();

        public List<CustomerPaymentInfo> Payments { get; set; } = new List<CustomerPaymentInfo>();

        public virtual void MoveSensitiveDataToContactFacet(GDPRUtility gdprUtility)
        {
            foreach (var payment in this.Payments)
            {
                gdprUtility.AddGDPRCustomerPaymentInfo(payment);
            }

            this.RemoveSensitiveData();
        }

        public virtual void RemoveSensitiveData()
        {
            this.Name = string.Empty;
            foreach (var payment in this.Payments)
            {
                payment.PartyID = string.Empty;
                payment.PaymentMethodID = string.Empty;
            }
        }
    }
}
