/*
 * Holds the carts found by a cart lookup and guarantees that a newly built result exposes an empty
 * sequence instead of null.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Entities.Carts;

namespace Sitecore.Commerce.Services.Carts
{
    /// <summary>
    /// Defines the result of a request to get a customer's carts.
    /// </summary>
    public class GetCartsResult : ServiceProviderResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCartsResult"/> class.
        /// </summary>
        public GetCartsResult()
        {
            // Starting empty lets callers enumerate Carts on a result that no pipeline step has
            // filled. A later assignment through the public setter can still replace it.
            this.Carts = Enumerable.Empty<CartBase>();
        }

        /// <summary>
        /// Gets or sets the carts.
        /// </summary>
        /// <value>
        /// The carts.
        /// </value>
        public IEnumerable<CartBase> Carts { get; set; }
    }
}
