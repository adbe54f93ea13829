/*
 * Holds the shipping options plus LineShippingPreferences, a separate list of LineShippingOption.
 * Both stay null until assigned, and the CA2227 suppressions keep their setters public.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Commerce.Entities.Shipping;

    public class GetShippingOptionsResult : ShippingResult
    {
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ReadOnlyCollection<ShippingOption> ShippingOptions { get; set; }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ReadOnlyCollection<LineShippingOption> LineShippingPreferences { get; set; }
    }
}
