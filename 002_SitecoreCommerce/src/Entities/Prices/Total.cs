/*
 * A cart, line or order total in a currency.
 */
namespace Sitecore.Commerce.Entities.Prices
{
    using System;

    [Serializable]
    public class Total : Entity
    {
        public decimal Amount { get; set; }

        public string CurrencyCode { get; set; }

        public string Description { get; set; }
    }
}
