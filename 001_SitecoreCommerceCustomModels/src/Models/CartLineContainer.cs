/*
 * Pairs a cart line with flat product id, name, quantity and price values, so that cart page
 * events can carry a simplified list of lines. The constructor copies its arguments onto the
 * properties as given. Price is text, so any formatting happens before it arrives.
 */
using System;

namespace Sitecore.Commerce.CustomModels.Models
{
    /// <summary>
    /// Represents the custom cart line container.
    /// </summary>
    [Serializable]
    [XConnect.Schema.DoNotIndex]
    public class CartLineContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartLineContainer"/> class.
        /// </summary>
        public CartLineContainer()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartLineContainer"/> class.
        /// </summary>
        /// <param name="productId">The product identifier.</param>
        /// <param name="price">The price.</param>
        /// <param name="productName">Name of the product.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="cartLine">The cart line.</param>
        public CartLineContainer(string productId, string price, string productName, decimal quantity, CartLine cartLine)
        {
            // No argument is checked, so nulls stay null. cartLine is stored as a reference, so
            // later changes to that CartLine show through this container. Example: new
            // CartLineContainer("p1", "9.99", "Mug", 2m, line) leaves Quantity at 2 and CartLine
            // pointing at line itself.
            this.ProductId = productId;
            this.Price = price;
            this.ProductName = productName;
            this.Quantity = quantity;
            this.CartLine = cartLine;
        }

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

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        /// <value>
        /// The name of the product.
        /// </value>
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets the cart line.
        /// </summary>
        /// <value>
        /// The cart line.
        /// </value>
        public CartLine CartLine { get; set; }
    }
}
