/*
 * Pairs a cart with a CartBase that holds the header changes to apply. It enforces non-null
 * changes both at construction and on every later assignment.
 */
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines a request to update the cart's header.
    /// </summary>
    public class UpdateCartRequest : CartRequestWithCart
    {
        /// <summary>
        /// The cart changes.
        /// </summary>
        private CartBase changes;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateCartRequest" /> class.
        /// </summary>
        /// <param name="cart">The cart.</param>
        /// <param name="changes">The cart changes.</param>
        public UpdateCartRequest(Cart cart, CartBase changes)
            : base(cart)
        {
            // The constructor checks for null and then assigns through the property, whose setter
            // checks again.
            Assert.ArgumentNotNull(changes, "changes");
            this.Changes = changes;
        }

        /// <summary>
        /// Gets or sets the cart changes.
        /// </summary>
        /// <value>
        /// The cart changes.
        /// </value>
        public CartBase Changes
        {
            // The getter returns the stored field unchanged.
            get
            {
                return this.changes;
            }

            // Any later assignment must also be non-null, so Changes can never become null after
            // construction.
            set
            {
                // The parameter name reported on failure is "value", not "changes".
                Assert.ArgumentNotNull(value, "value");
                this.changes = value;
            }
        }
    }
}
