/*
 * A cart payment made with loyalty card reward points.
 */
namespace Sitecore.Commerce.Entities.LoyaltyPrograms
{
    using System;
    using Sitecore.Commerce.Entities.Carts;

    [Serializable]
    public class LoyaltyCardPaymentInfo : PaymentInfo
    {
        public string CardNumber { get; set; }

        public decimal Amount { get; set; }
    }
}
