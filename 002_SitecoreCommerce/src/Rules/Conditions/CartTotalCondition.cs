/*
 * Rule condition that is met when the combined total of the visitor's carts stands in the
 * configured relation to CartTotal.
 */
namespace Sitecore.Commerce.Rules.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking cart totals.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class CartTotalCondition<T> : BaseCartMetricsCondition<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the total for comparison.
        /// </summary>
        /// <value>The total for comparison.</value>
        public decimal CartTotal { get; set; }

        /// <summary>
        /// Gets the specific cart metrics.
        /// </summary>
        /// <param name="carts">The cart.</param>
        /// <returns>The metrics object.</returns>
        protected override IComparable GetCartMetrics(IEnumerable<Cart> carts)
        {
            // Null carts and carts without a Total are skipped, and the remaining amounts are
            // summed as decimals. For example, totals of 40.50 and 19.50 give 60.00, and no carts
            // give 0. The decimal sum matches the decimal CartTotal that CompareTo receives.
            return carts.Where(cart => cart != null && cart.Total != null).Sum(cart => cart.Total.Amount);
        }

        /// <summary>
        /// Gets the predefined value.
        /// </summary>
        /// <returns>The predefined value.</returns>
        protected override object GetPredefinedValue()
        {
            return this.CartTotal;
        }
    }
}
