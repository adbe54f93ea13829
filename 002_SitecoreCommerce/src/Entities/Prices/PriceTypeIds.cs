/*
 * The kinds of price a price request asks for; a bulk price request without a type asks for the
 * list price.
 */
namespace Sitecore.Commerce.Entities.Prices
{
    using System;

    [Serializable]
    public class PriceTypeIds : EnumType<PriceTypeIds>
    {
        public static readonly PriceTypeIds ListPrice = new PriceTypeIds(2, "ListPrice");

        public PriceTypeIds()
        {
        }

        public PriceTypeIds(int value, string name) : base(value, name)
        {
        }
    }
}
