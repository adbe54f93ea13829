/*
 * Carries a shop name, a set of shipping lookups and a cart to the shipment-pricing pipeline, and
 * rejects null for any of the three at construction.
 */
using System;
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Shipping;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Shipping
{
    public class GetPricesForShipmentsRequest : ShippingRequest
    {
        public GetPricesForShipmentsRequest(string shopName, IEnumerable<ShippingLookup> shippingLookup, Cart cart)
        {
            // Each Assert.ArgumentNotNull throws on null, but an empty shop name or an empty
            // lookup sequence still passes. The public setters below do not repeat these checks.
            Assert.ArgumentNotNull(shopName, nameof(shopName));
            Assert.ArgumentNotNull(shippingLookup, nameof(shippingLookup));
            Assert.ArgumentNotNull(cart, nameof(cart));

            this.ShopName = shopName;
            this.ShippingLookup = shippingLookup;
            this.Cart = cart;
        }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }

        public IEnumerable<ShippingLookup> ShippingLookup { get; set; }

        public Cart Cart { get; set; }
    }
}
