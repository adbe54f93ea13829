/*
 * Carries one product's stock information for a shop, to be passed to the visited-product stock
 * status pipeline. The shop name and the stock information must not be null. Location starts as an
 * empty string, not null as in the other inventory requests that have a Location.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;

    #endregion

    /// <summary>Defines the visited product stock status Service Request Object.</summary>
    public class VisitedProductStockStatusRequest : ServiceProviderRequest
    {
        /// <summary>Initializes a new instance of the <see cref="VisitedProductStockStatusRequest" /> class.</summary>
        /// <param name="shopName">Name of the shop.</param>
        /// <param name="stockInformation">The stock information for an individual product at a specific location.</param>
        public VisitedProductStockStatusRequest(string shopName, StockInformation stockInformation)
        {
            // Only null is rejected; an empty shop name passes.
            Assert.IsNotNull(shopName, nameof(shopName));
            Assert.IsNotNull(stockInformation, nameof(stockInformation));

            this.ShopName = shopName;
            this.StockInformation = stockInformation;
            // An empty string rather than null, so a check for a missing location has to test for
            // empty as well as null.
            this.Location = string.Empty;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            // Has no backing field; it delegates to the inherited shop-name accessors.
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the visitor's stock information.</summary>
        /// <value>The stock information</value>
        public StockInformation StockInformation { get; set; }

        /// <summary>Gets or sets the location Id for updating.</summary>
        /// <value>The location identifier.</value>
        public string Location { get; set; }
    }
}
