/*
 * The level of detail of a card purchase sent to a payment service.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    [Serializable]
    public class PurchaseLevel : EnumType<PurchaseLevel>
    {
        public static readonly PurchaseLevel None = new PurchaseLevel(0, "None");

        public static readonly PurchaseLevel Level1 = new PurchaseLevel(1, "Level1");

        public static readonly PurchaseLevel Level2 = new PurchaseLevel(2, "Level2");

        public static readonly PurchaseLevel Level3 = new PurchaseLevel(3, "Level3");

        public PurchaseLevel()
        {
        }

        public PurchaseLevel(int value, string name) : base(value, name)
        {
        }
    }
}
