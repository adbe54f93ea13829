/*
 * Describes a stock information query for a list of products in a shop, with a details level, an
 * optional location and an optional visitor. The two-argument constructor chains to the
 * three-argument one with a null level, and that constructor swaps a null level for the Status
 * level. InventoryServiceProvider.GetStockInformation and its generic counterpart hand this
 * request to the stock information pipeline.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    #region

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Diagnostics;
    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>Defines the GetStockInformation Service Request Object.</summary>
    public class GetStockInformationRequest : ServiceProviderRequest
    {
        /// <summary>
        /// Passes null as the level, which the other constructor turns into
        /// StockDetailsLevel.Status.
        /// </summary>
        public GetStockInformationRequest(string shopName, IEnumerable<InventoryProduct> products)
            : this(shopName, products, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="GetStockInformationRequest" /> class.</summary>
        /// <param name="shopName">Name of the shop the request is for; normally the customer's current shop.</param>
        /// <param name="products">The list of <see cref="InventoryProduct " /> for which stock information is needed.</param>
        /// <param name="detailsLevel">The desired level of available details about stock and reservations.</param>
        public GetStockInformationRequest(string shopName, IEnumerable<InventoryProduct> products, StockDetailsLevel detailsLevel)
        {
            // Only the products are checked; a null shop name is accepted.
            Assert.IsNotNull(products, nameof(products));

            this.ShopName = shopName;
            this.Products = products;
            // Example: new GetStockInformationRequest(shop, products) arrives here with null, so
            // DetailsLevel becomes Status; any non-null level is kept as given.
            this.DetailsLevel = detailsLevel == null ? StockDetailsLevel.Status : detailsLevel;
            // Location and visitor start null and are only filled in by later assignment.
            this.Location = null;
            this.VisitorId = null;
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the product identifiers.</summary>
        /// <value>The product identifiers.</value>
        public IEnumerable<InventoryProduct> Products { get; set; }

        /// <summary>Gets or sets the details level.</summary>
        /// <value>The details level.</value>
        public StockDetailsLevel DetailsLevel { get; set; }

        /// <summary>Gets or sets the location id for which to check stock information.</summary>
        /// <value>The location identifier.</value>
        public string Location { get; set; }

        /// <summary>Gets or sets the visitor Id.</summary>
        /// <value>The visitor identifier.</value>
        public string VisitorId { get; set; }
    }
}
