/*
 * Rule condition that compares how many units of one product, ProductId, are in the visitor's
 * carts in total with the configured ProductQuantity.
 */
namespace Sitecore.Commerce.Rules.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking totals of one product in the cart.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class SpecificProductQuantityCondition<T> : BaseCartMetricsCondition<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        /// <value>The product id.</value>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets the product quantity for comparison.
        /// </summary>
        /// <value>The product quantity.</value>
        public decimal ProductQuantity { get; set; }

        /// <summary>
        /// Gets the specific cart metrics.
        /// </summary>
        /// <param name="carts">The cart.</param>
        /// <returns>The metrics object.</returns>
        protected override IComparable GetCartMetrics(IEnumerable<Cart> carts)
        {
            // Every non-null line with a product adds its quantity multiplied by Convert.ToByte of
            // the id match, which is 1 when the ids are equal and 0 otherwise; the per-cart sums
            // are then added. For example, lines of A×2, B×3 and A×1 with ProductId A give 2 + 0 +
            // 1 = 3. The id comparison is ordinal and case-sensitive, and a null ProductId matches
            // only products whose id is also null.
            return carts.Where(cart => cart != null).Aggregate(decimal.Zero, (quantity, cart) => quantity + cart.Lines.Where(cartLine => cartLine != null && cartLine.Product != null).Aggregate(decimal.Zero, (partialQuantity, cartLine) => partialQuantity + (cartLine.Quantity * Convert.ToByte(cartLine.Product.ProductId == this.ProductId))));
        }

        /// <summary>
        /// Gets the predefined value.
        /// </summary>
        /// <returns>The predefined value.</returns>
        protected override object GetPredefinedValue()
        {
            return this.ProductQuantity;
        }
    }
}
