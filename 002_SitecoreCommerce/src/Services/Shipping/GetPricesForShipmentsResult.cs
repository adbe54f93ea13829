/*
 * Result of shipment pricing. ShippingPrices stays null until assigned, and the CA2227 suppression
 * keeps its setter so the whole collection can be replaced at once.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Commerce.Entities.Shipping;

    public class GetPricesForShipmentsResult : ShippingResult
    {
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ReadOnlyCollection<ShippingPrice> ShippingPrices { get; set; }
    }
}
