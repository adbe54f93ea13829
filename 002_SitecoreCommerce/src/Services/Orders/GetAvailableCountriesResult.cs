using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines <see cref="OrderServiceProvider.GetAvailableCountries" /> result.
    /// </summary>
    public class GetAvailableCountriesResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the available countries.
        /// </summary>
        /// <value>
        /// The available countries.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public Dictionary<string, string> AvailableCountries { get; set; }
    }
}
