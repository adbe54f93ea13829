using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines <see cref="OrderServiceProvider.GetAvailableRegions" /> result.
    /// </summary>
    public class GetAvailableRegionsResult : OrdersResult
    {
        /// <summary>
        /// Gets or sets the available regions.
        /// </summary>
        /// <value>
        /// The available regions.
        /// </value>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public Dictionary<string, string> AvailableRegions { get; set; }
    }
}
