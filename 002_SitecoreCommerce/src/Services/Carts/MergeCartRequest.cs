/*
 * The request of CartServiceProvider.MergeCart: the lines of FromCart go into ToCart.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    /// <summary>
    /// A cart request naming two carts, whose constructor rejects a null for either before storing
    /// both.
    /// </summary>
    public class MergeCartRequest : CartRequest
    {
        public MergeCartRequest(Cart fromCart, Cart toCart)
        {
            Assert.ArgumentNotNull(fromCart, "fromCart");
            Assert.ArgumentNotNull(toCart, "toCart");
            this.FromCart = fromCart;
            this.ToCart = toCart;
        }

        /// <summary>
        /// The setters do no null check, so only the constructor guards the two carts.
        /// </summary>
        public Cart FromCart { get; set; }

        public Cart ToCart { get; set; }
    }
}
