/*
 * Stock count condition that checks the product from the commerce context at the location entered
 * in the rule's ShopLocation.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock count for the current product in a location matching a criteria.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class CurrentProductStockCountByLocationCondition<T> : StockCountConditionBase<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the shop location.
        /// </summary>
        /// <value>The shop location.</value>
        public string ShopLocation { get; set; }

        /// <summary>
        /// Returns the defined location.
        /// </summary>
        /// <returns>Returns the warehouse.</returns>
        protected override string GetLocation()
        {
            // The configured location is passed on as entered, so an unset ShopLocation sends a
            // null location to the stock request.
            return this.ShopLocation;
        }

        /// <summary>
        /// Returns the product id from context.
        /// </summary>
        /// <returns>Product id.</returns>
        protected override string GetProductId()
        {
            // Without a commerce context the product id is empty, which makes the base Execute
            // return false before any stock lookup.
            if (this.CommerceContext != null)
            {
                return this.CommerceContext.ProductId;
            }

            return string.Empty;
        }
    }
}
