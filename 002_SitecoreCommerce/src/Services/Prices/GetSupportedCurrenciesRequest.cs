/*
 * Request for a shop's supported currencies. The constructor requires a shop name that is not
 * empty.
 */
using System;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Prices
{
    public class GetSupportedCurrenciesRequest : ServiceProviderRequest
    {
        public GetSupportedCurrenciesRequest(string shopName)
        {
            // Assert.IsNotNullOrEmpty rejects both null and an empty string, so a blank shop name
            // fails here instead of reaching the pipeline.
            Assert.IsNotNullOrEmpty(shopName, nameof(shopName));

            this.ShopName = shopName;
        }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }
    }
}
