/*
 * A gift card: its number, balance and currency.
 */
namespace Sitecore.Commerce.Entities.GiftCards
{
    using System;

    [Serializable]
    public class GiftCard : MappedEntity
    {
        public string Name { get; set; }

        public string ShopName { get; set; }

        public decimal Balance { get; set; }

        public string CurrencyCode { get; set; }
    }
}
