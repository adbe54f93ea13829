/*
 * Request for shipping options in which the cart and the shop name are both optional. The
 * constructor does no checks, so new GetShippingOptionsRequest() is a valid request with a null
 * cart.
 */
using System;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Shipping
{
    public class GetShippingOptionsRequest : ShippingRequest
    {
        public GetShippingOptionsRequest(Cart cart = null, string shopName = null)
        {
            this.Cart = cart;
            this.ShopName = shopName;
        }

        public Cart Cart { get; set; }

        [Obsolete("Use the base request Shop.Name method instead.")]
        public string ShopName
        {
            get => this.GetShopName();
            set => this.SetShopName(value);
        }
    }
}
