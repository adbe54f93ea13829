/*
 * Stock status condition that checks the commerce context's product at the location set in
 * ShopLocation. The product id always comes from the context, because the base class reads it
 * directly.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock status for the current product in a location matching a criteria.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class CurrentProductStockStatusByLocationCondition<T> : StockStatusConditionBase<T> where T : RuleContext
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
            // An unset ShopLocation is passed on as null.
            return this.ShopLocation;
        }
    }
}
