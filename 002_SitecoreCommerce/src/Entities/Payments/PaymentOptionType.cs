/*
 * The kind of a payment option.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    /// <summary>
    /// Values run 0 to 4; None at 0 names no kind, and the other four match the option kinds a
    /// PaymentOption can carry.
    /// </summary>
    [Serializable]
    public class PaymentOptionType : EnumType<PaymentOptionType>
    {
        public static readonly PaymentOptionType None = new PaymentOptionType(0, "None");

        public static readonly PaymentOptionType PayCard = new PaymentOptionType(1, "PayCard");

        /// <summary>
        /// Numbers do not line up with CardType: the loyalty card is 2 here but 4 there, and the
        /// gift card is 3 in both, so the two types cannot be matched by number.
        /// </summary>
        public static readonly PaymentOptionType PayLoyaltyCard = new PaymentOptionType(2, "PayLoyaltyCard");

        public static readonly PaymentOptionType PayGiftCard = new PaymentOptionType(3, "PayGiftCard");

        public static readonly PaymentOptionType PayFederatedPayment = new PaymentOptionType(4, "PayFederatedPayment");

        public PaymentOptionType()
        {
        }

        public PaymentOptionType(int value, string name) : base(value, name)
        {
        }
    }
}
