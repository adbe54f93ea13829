/*
 * The kind of card a payment service is asked to handle, or all kinds.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    /// <summary>
    /// Numbered 0 to 5: None takes 0, the four card kinds take 1 to 4, and AllCardTypes takes 5.
    /// </summary>
    [Serializable]
    public class CardType : EnumType<CardType>
    {
        public static readonly CardType None = new CardType(0, "None");

        public static readonly CardType Credit = new CardType(1, "Credit");

        public static readonly CardType Debit = new CardType(2, "Debit");

        public static readonly CardType GiftCard = new CardType(3, "GiftCard");

        public static readonly CardType LoyaltyCard = new CardType(4, "LoyaltyCard");

        /// <summary>
        /// Not a card kind itself; it asks a payment service for every kind above at once.
        /// </summary>
        public static readonly CardType AllCardTypes = new CardType(5, "AllCardTypes");

        public CardType()
        {
        }

        public CardType(int value, string name) : base(value, name)
        {
        }
    }
}
