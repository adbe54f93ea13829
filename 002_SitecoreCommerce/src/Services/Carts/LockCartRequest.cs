/*
 * The request of CartServiceProvider.LockCart: the cart to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;

    public class LockCartRequest : CartRequestWithCart
    {
        public LockCartRequest(Cart cart) : base(cart)
        {
        }
    }
}
