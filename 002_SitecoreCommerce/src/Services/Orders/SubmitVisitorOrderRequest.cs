/*
 * Wraps the cart to be submitted as an order, and refuses a null cart at construction.
 */
namespace Sitecore.Commerce.Services.Orders
{
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the submit visitor order request.
    /// </summary>
    public class SubmitVisitorOrderRequest : OrdersRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitVisitorOrderRequest"/> class.
        /// </summary>
        /// <param name="cart">The cart.</param>
        public SubmitVisitorOrderRequest(Cart cart)
        {
            // A null cart fails here. The public setter can still assign null later.
            Assert.ArgumentNotNull(cart, "cart");

            this.Cart = cart;
        }

        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        /// <value>
        /// The cart.
        /// </value>
        public Cart Cart { get; set; }
    }
}
