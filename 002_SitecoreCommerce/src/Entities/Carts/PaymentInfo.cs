/*
 * How a cart is paid: the paying party and the payment method.
 */
namespace Sitecore.Commerce.Entities.Carts
{
    using System;

    [Serializable]
    public class PaymentInfo : MappedEntity
    {
        public string PartyID { get; set; }

        public string PaymentMethodID { get; set; }
    }
}
