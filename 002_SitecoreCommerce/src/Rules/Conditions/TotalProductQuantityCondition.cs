/*
 * Rule condition that compares the summed quantity of every product line in the visitor's carts
 * with the configured TotalProductQuantity.
 */
namespace Sitecore.Commerce.Rules.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking totals of all products in the cart.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class TotalProductQuantityCondition<T> : BaseCartMetricsCondition<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the total product quantity for comparison.
        /// </summary>
        /// <value>The total product quantity.</value>
        public decimal TotalProductQuantity { get; set; }

        /// <summary>
        /// Gets the specific cart metrics.
        /// </summary>
        /// <param name="carts">The cart.</param>
        /// <returns>The metrics object.</returns>
        protected override IComparable GetCartMetrics(IEnumerable<Cart> carts)
        {
            // Lines are grouped by product id and each group's quantities are summed, then all
            // groups and carts are added together. The result equals the plain sum of line
            // quantities: for example, lines A×2, A×1 and B×3 give 6, not the 2 distinct products.
            // Null carts, null lines and lines without a product are left out.
            return carts.Where(cart => cart != null).Aggregate(decimal.Zero, (productsCount, cart) => productsCount + cart.Lines.Where(cartLine => cartLine != null && cartLine.Product != null).GroupBy(cartLine => cartLine.Product.ProductId).Aggregate(decimal.Zero, (partialProductCount, productGroup) => partialProductCount + productGroup.Aggregate(decimal.Zero, (c, cartLine) => c + cartLine.Quantity)));
        }

        /// <summary>
        /// Gets the product quantity for the comparison.
        /// </summary>
        /// <returns>The product quantity.</returns>
        protected override object GetPredefinedValue()
        {
            return this.TotalProductQuantity;
        }
    }
}
