/*
 * Base for cart requests that act on a given cart, which must not be null.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    public abstract class CartRequestWithCart : CartRequest
    {
        protected CartRequestWithCart(Cart cart)
        {
            Assert.ArgumentNotNull(cart, "cart");
            this.Cart = cart;
        }

        public Cart Cart { get; set; }
    }
}
