/*
 * Result of a single shipping-method lookup. Both properties are null until assigned.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    using Sitecore.Commerce.Entities.Shipping;

    public class GetShippingMethodResult : ShippingResult
    {
        public ShippingMethod ShippingMethod { get; set; }
        public ShippingMethodPerItem ShippingMethodPerItem { get; set; }
    }
}
