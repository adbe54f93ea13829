/*
 * Base for rule conditions that compare a product's stock count at a location with the configured
 * StockCount, using the rule's operator. Execute asks the subclass for the product id and the
 * location through GetProductId and GetLocation. It then fetches stock information for that one
 * product from the inventory service and compares its Count. Missing context, an empty product id
 * or missing stock information all make the condition false rather than throwing. The inventory
 * service and commerce context are created from configuration in the constructor and can be
 * replaced through their properties, which reject null.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Multishop;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.Configuration;
    using Sitecore.Diagnostics;
    using Sitecore.Rules;
    using Sitecore.Rules.Conditions;

    /// <summary>
    /// Defines a condition for checking the stock count of the products. User must implement GetLocation and GetProductId methods to use this base condition.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public abstract class StockCountConditionBase<T> : OperatorCondition<T> where T : RuleContext
    {
        /// <summary>
        /// Defines the inventory service provider.
        /// </summary>
        private InventoryServiceProvider _inventoryServiceProvider;

        /// <summary>
        /// The commerce context.
        /// </summary>
        /// <remarks>
        /// Field used to determine the context shop name.
        /// </remarks>
        private CommerceContextBase _commerceContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="StockCountConditionBase{T}" /> class.
        /// </summary>
        protected StockCountConditionBase()
        {
            // Both collaborators are resolved from configuration by name when the condition is
            // built, so every evaluation of this instance uses the same ones.
            _commerceContext = (CommerceContextBase)Factory.CreateObject("commerceContext", true);
            _inventoryServiceProvider = (InventoryServiceProvider)Factory.CreateObject("inventoryServiceProvider", true);
        }

        /// <summary>
        /// Gets or sets the stock count to compare with.
        /// </summary>
        /// <value>The stock count.</value>
        public decimal StockCount { get; set; }

        /// <summary>
        /// Gets or sets the inventory service provider.
        /// </summary>
        /// <value>The inventory service provider.</value>
        protected internal InventoryServiceProvider InventoryServiceProvider
        {
            get
            {
                return _inventoryServiceProvider;
            }

            set
            {
                // Rejecting null means Execute and GetStockInformation need no null check of their
                // own on the provider.
                Assert.ArgumentNotNull(value, "value");

                _inventoryServiceProvider = value;
            }
        }

        /// <summary>
        /// Gets or sets the current commerce context.
        /// </summary>
        /// <value>The commerce context.</value>
        protected internal CommerceContextBase CommerceContext
        {
            get
            {
                return _commerceContext;
            }

            set
            {
                Assert.ArgumentNotNull(value, "value");

                _commerceContext = value;
            }
        }

        /// <summary>
        /// Executes the specified rule context.
        /// </summary>
        /// <param name="ruleContext">The context.</param>
        /// <returns>
        /// The execute.
        /// </returns>
        protected override bool Execute(T ruleContext)
        {
            // These three early returns treat missing data as a failed condition: no context, no
            // product id, or no stock record.
            if (this.CommerceContext == null)
            {
                return false;
            }

            string productId = this.GetProductId();
            if (string.IsNullOrEmpty(productId))
            {
                return false;
            }

            StockInformation stockInformation = this.GetStockInformation(this.GetLocation(), productId);
            if (stockInformation == null)
            {
                return false;
            }

            // Compares the reported count with StockCount. For example, a count of 5 with LessThan
            // and a StockCount of 10 gives CompareTo below zero, so the condition is met.
            decimal stockLevel = stockInformation.Count;
            ConditionOperator conditionOperator = this.GetOperator();
            switch (conditionOperator)
            {
                case ConditionOperator.Equal:
                    return stockLevel.CompareTo(this.StockCount) == 0;
                case ConditionOperator.GreaterThan:
                    return stockLevel.CompareTo(this.StockCount) > 0;
                case ConditionOperator.GreaterThanOrEqual:
                    return stockLevel.CompareTo(this.StockCount) >= 0;
                case ConditionOperator.LessThan:
                    return stockLevel.CompareTo(this.StockCount) < 0;
                case ConditionOperator.LessThanOrEqual:
                    return stockLevel.CompareTo(this.StockCount) <= 0;
                case ConditionOperator.NotEqual:
                    return stockLevel.CompareTo(this.StockCount) != 0;
                default:
                    // Operators outside the six comparisons throw rather than evaluate to false.
                    throw new InvalidOperationException("Operator is not supported.");
            }
        }

        /// <summary>
        /// Gets information about the stock.
        /// </summary>
        /// <remarks>
        /// Makes a request to inventory management system to get stock information.
        /// </remarks>
        /// <param name="location">The inventory location.</param>
        /// <param name="productId">The product identifier.</param>
        /// <returns>The stock information.</returns>
        protected virtual StockInformation GetStockInformation(string location, string productId)
        {
            // Asserted here as well, since this virtual method can be called or overridden apart
            // from Execute.
            Assert.IsNotNullOrEmpty(productId, "productId");

            // The product builder is created from configuration on every call and turns the plain
            // id into the InventoryProduct that the request needs.
            var productFacetBuilder = (IInventoryProductBuilder)Factory.CreateObject("inventoryProductBuilder", true);
            var inventoryProduct = productFacetBuilder.CreateInventoryProduct(productId);

            // Asks for one product at Count detail for the context site's name, with the subclass
            // location attached; that location may be null or empty.
            var request = new GetStockInformationRequest(Sitecore.Context.Site.Name, new List<InventoryProduct> { inventoryProduct }, StockDetailsLevel.Count) { Location = location };

            var result = this.InventoryServiceProvider.GetStockInformation(request);

            // A null result, a null list or an empty list all yield null. Otherwise only the first
            // entry is used, even if the service returns more.
            if (result == null || result.StockInformation == null || !result.StockInformation.Any())
            {
                return null;
            }

            return result.StockInformation.FirstOrDefault();
        }

        /// <summary>
        /// Returns the location.
        /// </summary>
        /// <returns>Returns the location.</returns>
        protected abstract string GetLocation();

        /// <summary>
        /// Returns the product id.
        /// </summary>
        /// <returns>The product id.</returns>
        protected abstract string GetProductId();
    }
}
