/*
 * Stock count condition for a product named in the rule, looked up at the inventory location of
 * the current commerce context.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using Sitecore.Commerce.Multishop;
    using Sitecore.Rules;

    /// <summary>
    /// Defines a condition for checking stock count for the any product in the location matching the context.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public class SpecificProductStockCountCondition<T> : StockCountConditionBase<T> where T : RuleContext
    {
        /// <summary>
        /// Gets or sets the product id.
        /// </summary>
        /// <value>The product id.</value>
        public string ProductId { get; set; }

        /// <summary>
        /// Returns the warehouse.
        /// </summary>
        /// <returns>Returns the warehouse.</returns>
        protected override string GetLocation()
        {
            // The context's InventoryLocation is passed through unchanged, so a null there reaches
            // the request as null.
            if (this.CommerceContext != null)
            {
                return this.CommerceContext.InventoryLocation;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the defined product id.
        /// </summary>
        /// <returns>Product id.</returns>
        protected override string GetProductId()
        {
            // Leaving ProductId unset makes the base Execute return false before any stock
            // request.
            return this.ProductId;
        }
    }
}
