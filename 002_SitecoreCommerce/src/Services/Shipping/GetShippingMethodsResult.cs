/*
 * Holds two separate read-only lists, one of ShippingMethod and one of ShippingMethodPerItem. Each
 * is null until assigned, so readers should check both.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    using Sitecore.Commerce.Entities.Shipping;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;

    public class GetShippingMethodsResult : ShippingResult
    {
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ReadOnlyCollection<ShippingMethod> ShippingMethods { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ReadOnlyCollection<ShippingMethodPerItem> ShippingMethodsPerItem { get; set; }
    }
}
