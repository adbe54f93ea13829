/*
 * Stock count condition in which the rule names both the product, ProductId, and the location,
 * ShopLocation, so the product checked does not depend on the context.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock count for the current product in a location matching a criteria.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class SpecificProductStockCountByLocationCondition<T> : StockCountConditionBase<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the shop location.
        /// </summary>
        /// <value>The shop location.</value>
        public string ShopLocation { get; set; }

        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        /// <value>The product id.</value>
        public string ProductId { get; set; }

        /// <summary>
        /// Returns the defined location.
        /// </summary>
        /// <returns>Returns the warehouse.</returns>
        protected override string GetLocation()
        {
            // Returned unchanged, so an unset value reaches the stock request as a null location.
            return this.ShopLocation;
        }

        /// <summary>
        /// Returns the defined product id.
        /// </summary>
        /// <returns>Product id.</returns>
        protected override string GetProductId()
        {
            // A null or empty ProductId makes the base Execute return false without calling the
            // inventory service.
            return this.ProductId;
        }
    }
}
