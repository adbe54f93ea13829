/*
 * Request for the shipping methods under one shipping option, optionally carrying a party and a
 * shop name.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    using System;
    using Sitecore.Commerce.Entities;
    using Sitecore.Commerce.Entities.Shipping;
    using Sitecore.Diagnostics;

    public class GetShippingMethodsRequest : ShippingRequest
    {
        public GetShippingMethodsRequest(ShippingOption shippingOption, Party party = null, string shopName = null)
        {
            // Only shippingOption is checked, and Assert.IsNotNull fails on null. Party and
            // shopName may be null and are stored as given.
            Assert.IsNotNull(shippingOption, nameof(shippingOption));
            this.ShippingOption = shippingOption;
            this.Party = party;

            this.ShopName = shopName;
        }

        public ShippingOption ShippingOption { get; set; }
        public Party Party { get; set; }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }
    }
}
