/*
 * A payment method kept on a customer: the paying party and the payment method.
 */
namespace Sitecore.Commerce.Entities.Customers
{
    using System;

    [Serializable]
    public class CustomerPaymentInfo : MappedEntity
    {
        public string PartyID { get; set; }

        public string PaymentMethodID { get; set; }
    }
}
