/*
 * The request of CartServiceProvider.AddShippingInfo: the cart and the shippingInfo to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class AddShippingInfoRequest : CartRequestWithCart
    {
        public AddShippingInfoRequest(Cart cart, IEnumerable<ShippingInfo> shippingInfo) : base(cart)
        {
            Assert.ArgumentNotNull(shippingInfo, "shippingInfo");
            this.ShippingInfo = shippingInfo;
        }

        public IEnumerable<ShippingInfo> ShippingInfo { get; set; }
    }
}
