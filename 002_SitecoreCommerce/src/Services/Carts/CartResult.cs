using System.Collections.Generic;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines a cart result.
    /// </summary>
    public class CartResult : ServiceProviderResult
    {
        /// <summary>
        /// Gets or sets the cart.
        /// </summary>
        /// <value>
        /// The cart.
        /// </value>
        public Cart Cart { get; set; }

        /// <summary>
        /// Gets or sets the external IDs of the added cart lines.
        /// </summary>
        /// <value>
        /// The external IDs of the added cart lines.
        /// </value>
        public IEnumerable<string> AddedCartLineExternalIds { get; set; }
    }
}
