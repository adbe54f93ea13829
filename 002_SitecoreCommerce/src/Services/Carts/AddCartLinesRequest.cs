/*
 * The request of CartServiceProvider.AddCartLines: the cart and the lines to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;

    public class AddCartLinesRequest : CartLinesRequest
    {
        public AddCartLinesRequest(Cart cart, IEnumerable<CartLine> lines) : base(cart, lines)
        {
        }

        public bool ForceNewLines { get; set; }
    }
}
