/*
 * Carries the country code whose regions are requested, and requires it to be non-empty at
 * construction.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.GetAvailableRegions"/> request.
    /// </summary>
    public class GetAvailableRegionsRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAvailableRegionsRequest"/> class.
        /// </summary>
        /// <param name="countryCode">The country code.</param>
        public GetAvailableRegionsRequest(string countryCode)
        {
            // A null or empty country code is rejected.
            Assert.ArgumentNotNullOrEmpty(countryCode, "countryCode");
            // The public setter does not re-check the value, so only the constructor enforces
            // non-empty.
            this.CountryCode = countryCode;
        }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public string CountryCode { get; set; }
    }
}
