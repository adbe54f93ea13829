/*
 * Tells the globalization service which culture was chosen for a shop; both values are required,
 * and neither may be empty.
 */
namespace Sitecore.Commerce.Services.Globalization
{
    using System;

    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the culture chosen request.
    /// </summary>
    public class CultureChosenRequest : GlobalizationRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CultureChosenRequest" /> class.
        /// </summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="culture">String that represents the culture.</param>
        public CultureChosenRequest(string shopName, string culture)
        {
            // Both checks reject empty strings as well as null, so an empty shop name or an empty
            // culture throws.
            Assert.ArgumentNotNullOrEmpty(shopName, nameof(shopName));
            Assert.ArgumentNotNullOrEmpty(culture, nameof(culture));

            this.ShopName = shopName;
            this.Culture = culture;
        }

        /// <summary>Gets the name of the shop.</summary>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => GetShopName();
            // The setter is protected, so after construction only this class or a subclass can
            // change the shop, while Culture stays publicly settable.
            protected set => SetShopName(value);
        }

        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>The culture.</value>
        public string Culture { get; set; }
    }
}
