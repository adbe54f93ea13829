/*
 * The request of CartServiceProvider.DeleteCart: the cart to act on.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;

    public class DeleteCartRequest : CartRequestWithCart
    {
        public DeleteCartRequest(Cart cart) : base(cart)
        {
        }
    }
}
