/*
 * A cart payment made with a gift card.
 */
namespace Sitecore.Commerce.Entities.GiftCards
{
    using System;
    using Sitecore.Commerce.Entities.Carts;

    [Serializable]
    public class GiftCardPaymentInfo : PaymentInfo
    {
        public string CardNumber { get; set; }

        public decimal Amount { get; set; }
    }
}
