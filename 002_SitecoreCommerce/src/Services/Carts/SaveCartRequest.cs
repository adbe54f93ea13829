/*
 * The request of CartServiceProvider.SaveCart: the cart to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;

    public class SaveCartRequest : CartRequestWithCart
    {
        public SaveCartRequest(Cart cart) : base(cart)
        {
        }
    }
}
