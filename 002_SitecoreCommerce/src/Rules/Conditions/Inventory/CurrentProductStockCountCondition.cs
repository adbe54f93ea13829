/*
 * Stock count condition whose product and location both come from the commerce context, so the
 * rule needs only the operator and the count.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock count for the current product.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class CurrentProductStockCountCondition<T> : StockCountConditionBase<T> where T : RuleContext
    {
        /// <summary>
        /// Returns the warehouse.
        /// </summary>
        /// <returns>Returns the warehouse.</returns>
        protected override string GetLocation()
        {
            // The context's InventoryLocation is returned as it is, null included. An empty string
            // is used only when there is no context.
            if (this.CommerceContext != null)
            {
                return this.CommerceContext.InventoryLocation;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the product id from context.
        /// </summary>
        /// <returns>Product id.</returns>
        protected override string GetProductId()
        {
            // An empty id here makes the base Execute return false.
            if (this.CommerceContext != null)
            {
                return this.CommerceContext.ProductId;
            }

            return string.Empty;
        }
    }
}
