/*
 * The request of CartServiceProvider.RemoveShippingInfo: the cart and the shippingInfo to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public class RemoveShippingInfoRequest : CartRequestWithCart
    {
        public RemoveShippingInfoRequest(Cart cart, IEnumerable<ShippingInfo> shippingInfo) : base(cart)
        {
            Assert.ArgumentNotNull(shippingInfo, "shippingInfo");
            this.ShippingInfo = shippingInfo;
        }

        public IEnumerable<ShippingInfo> ShippingInfo { get; set; }
    }
}
