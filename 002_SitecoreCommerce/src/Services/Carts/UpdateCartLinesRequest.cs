/*
 * The request of CartServiceProvider.UpdateCartLines: the cart and the lines to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;

    public class UpdateCartLinesRequest : CartLinesRequest
    {
        public UpdateCartLinesRequest(Cart cart, IEnumerable<CartLine> lines) : base(cart, lines)
        {
        }
    }
}
