/*
 * Stock status condition that checks the context product at the context's own inventory location.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock status for the current product.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class CurrentProductStockStatusCondition<T> : StockStatusConditionBase<T> where T : RuleContext
    {
        /// <summary>
        /// Returns the warehouse.
        /// </summary>
        /// <returns>Returns the warehouse.</returns>
        protected override string GetLocation()
        {
            // Both branches give an empty string when the location is empty. The check therefore
            // only turns a null location, or a missing context, into an empty string.
            if (this.CommerceContext != null && !string.IsNullOrEmpty(this.CommerceContext.InventoryLocation))
            {
                return this.CommerceContext.InventoryLocation;
            }

            return string.Empty;
        }
    }
}
