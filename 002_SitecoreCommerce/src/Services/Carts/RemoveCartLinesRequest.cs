/*
 * The request of CartServiceProvider.RemoveCartLines: the cart and the lines to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;

    public class RemoveCartLinesRequest : CartLinesRequest
    {
        public RemoveCartLinesRequest(Cart cart, IEnumerable<CartLine> lines) : base(cart, lines)
        {
        }
    }
}
