/*
 * Request for one product's prices, with optional user, time, quantity, shop and location.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Prices;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetProductPricesRequest : PriceRequest
    {
        /// <summary>
        /// priceTypeIds is a params array, so a call with only a product id gives an empty array,
        /// while an explicit null is stored as null.
        /// </summary>
        public GetProductPricesRequest(string productId, params string[] priceTypeIds)
        {
            Assert.ArgumentNotNull(productId, nameof(productId));

            this.ProductId = productId;
            this.PriceTypeIds = priceTypeIds;
        }

        public string ProductId { get; protected set; }
        public IEnumerable<string> PriceTypeIds { get; protected set; }

        public string UserId { get; set; }

        public DateTime DateTime { get; set; }

        /// <summary>
        /// Quantity is unsigned and is 0 unless set, so negative quantities cannot be expressed.
        /// </summary>
        public uint Quantity { get; set; }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }

        public string Location { get; set; }
    }
}
