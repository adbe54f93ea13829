/*
 * A payment method to price, with the payment option it belongs to.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    [Serializable]
    public class PaymentLookup : Entity
    {
        public string PaymentMethodId { get; set; }

        public string PaymentOptionId { get; set; }
    }
}
