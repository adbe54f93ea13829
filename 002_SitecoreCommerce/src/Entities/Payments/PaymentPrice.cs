/*
 * The price of paying with a payment method.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    [Serializable]
    public class PaymentPrice : Entity
    {
        public string PaymentMethodId { get; set; }

        public Sitecore.Commerce.Entities.Prices.Price Price { get; set; }
    }
}
