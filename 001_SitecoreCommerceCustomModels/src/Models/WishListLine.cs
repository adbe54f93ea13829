using System;

namespace Sitecore.Commerce.CustomModels.Models
{
    /// <summary>
    /// Represents a Wish List Line.
    /// </summary>
    [Serializable]
    [XConnect.Schema.DoNotIndex]
    public class WishListLine
    {
        /// <summary>
        /// Gets or sets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the price.
        /// </summary>
        /// <value>
        /// The price.
        /// </value>
        public string Price { get; set; }
    }
}
