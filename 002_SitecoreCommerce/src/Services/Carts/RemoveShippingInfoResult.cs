/*
 * The result of CartServiceProvider.RemoveShippingInfo: the cart and the shippingInfo that were acted on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;

    public class RemoveShippingInfoResult : CartResult
    {
        public IEnumerable<ShippingInfo> ShippingInfo { get; set; } = Enumerable.Empty<ShippingInfo>();
    }
}
