/*
 * Declares the abstract base for requests that act on a set of lines within a cart. The cart goes
 * to the CartRequestWithCart base, and the lines are checked and kept on this class.
 */
namespace Sitecore.Commerce.Services.Carts
{
    using System.Collections.Generic;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines a request to modify the cart's lines.
    /// </summary>
    public abstract class CartLinesRequest : CartRequestWithCart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartLinesRequest" /> class.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="lines">The lines.</param>
        protected CartLinesRequest(Cart cart, IEnumerable<CartLine> lines)
            : base(cart)
        {
            // The base constructor has already received the cart by this point. A null lines
            // sequence is rejected here, but an empty one is accepted.
            Assert.ArgumentNotNull(lines, "lines");
            // The public setter does not repeat the null check, so only the constructor enforces
            // it.
            this.Lines = lines;
        }

        /// <summary>
        /// Gets or sets the lines.
        /// </summary>
        /// <value>
        /// The lines.
        /// </value>
        public IEnumerable<CartLine> Lines { get; set; }
    }
}
