/*
 * The request of CartServiceProvider.UnlockCart: the cart to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;

    public class UnlockCartRequest : CartRequestWithCart
    {
        public UnlockCartRequest(Cart cart) : base(cart)
        {
        }
    }
}
