/*
 * A kind of payment that a shop offers: card, loyalty card, gift card or federated payment.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    [Serializable]
    public class PaymentOption : MappedEntity
    {
        public string ShopName { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public PaymentOptionType PaymentOptionType { get; set; }
    }
}
