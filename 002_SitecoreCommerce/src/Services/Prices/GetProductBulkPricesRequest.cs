/*
 * Request for the prices of many products under one price type.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Prices;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetProductBulkPricesRequest : PriceRequest
    {
        public GetProductBulkPricesRequest(IEnumerable<string> productIds) : this(productIds, string.Empty)
        {
        }

        public GetProductBulkPricesRequest(IEnumerable<string> productIds, string priceType)
        {
            Assert.ArgumentNotNull(productIds, nameof(productIds));
            Assert.ArgumentNotNull(priceType, nameof(priceType));

            this.ProductIds = productIds;
            // An empty priceType falls back to the list price, so new
            // GetProductBulkPricesRequest(ids) ends with PriceType equal to
            // PriceTypeIds.ListPrice.Name. A null priceType is rejected above.
            this.PriceType = string.IsNullOrEmpty(priceType) ? PriceTypeIds.ListPrice.Name : priceType;
        }

        public IEnumerable<string> ProductIds { get; protected set; }
        public string PriceType { get; protected set; }
    }
}
