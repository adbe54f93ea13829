/*
 * Request that tells the pricing pipeline which currency was chosen for a shop.
 */
using System;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Prices
{
    public class CurrencyChosenRequest : PriceRequest
    {
        public CurrencyChosenRequest(string shopName, string chosenCurrency)
        {
            // Both values use ArgumentNotNullOrEmpty, so an empty shop name or currency fails
            // here, unlike the null-only checks elsewhere. The public setters can still change
            // them later.
            Assert.ArgumentNotNullOrEmpty(shopName, nameof(shopName));
            Assert.ArgumentNotNullOrEmpty(chosenCurrency, nameof(chosenCurrency));

            this.ShopName = shopName;
            this.ChosenCurrency = chosenCurrency;
        }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }

        public string ChosenCurrency { get; set; }
    }
}
