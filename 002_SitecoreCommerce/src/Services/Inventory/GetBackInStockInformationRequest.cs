/*
 * Asks for back-in-stock information for a shop's products; the product list starts empty and the
 * caller fills it.
 */
namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GetBackInStockInformationRequest : ServiceProviderRequest
    {
        public GetBackInStockInformationRequest(string shopName)
        {
            // The shop name is passed on without a null check.
            this.ShopName = shopName;
            // An empty sequence rather than null, so enumerating Products needs no null check
            // before any products are assigned.
            this.Products = Enumerable.Empty<InventoryProduct>();
        }

        /// <summary>Gets or sets the name of a physical or a virtual store.</summary>
        /// <value>The name of the shop.</value>
        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => GetShopName();
            set => SetShopName(value);
        }

        /// <summary>Gets or sets the products.</summary>
        /// <value>The products.</value>
        public IEnumerable<InventoryProduct> Products { get; set; }
    }
}
