/*
 * Base for rule conditions that are met when the stock status name of the commerce context's
 * current product, at a location chosen by the subclass, equals the configured StockStatus.
 * Execute takes the product id straight from the commerce context, so subclasses choose only the
 * location, through GetLocation. It then fetches status-level stock information and compares the
 * names without regard to case. Missing context, product id or stock data make the condition
 * false. The services are created from configuration in the constructor and can be replaced
 * through properties that reject null.
 */
namespace Sitecore.Commerce.Rules.Conditions.Inventory
{
#pragma warning disable 618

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
    /// Defines a condition for checking the stock status of the products. User must implement GetLocation and GetProductId methods to use this base condition.
    /// </summary>
    /// <typeparam name="T">The rule context type.</typeparam>
    public abstract class StockStatusConditionBase<T> : WhenCondition<T> where T : RuleContext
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
        /// Initializes a new instance of the <see cref="StockStatusConditionBase{T}" /> class.
        /// </summary>
        protected StockStatusConditionBase()
        {
            // The inventory service and commerce context are created from configuration once per
            // condition instance.
            _inventoryServiceProvider = (InventoryServiceProvider)Factory.CreateObject("inventoryServiceProvider", true);
            _commerceContext = (CommerceContextBase)Factory.CreateObject("commerceContext", true);
        }

        /// <summary>
        /// Gets or sets the stock status to compare with.
        /// </summary>
        /// <value>The stock status.</value>
        public string StockStatus { get; set; }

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
            if (this.CommerceContext == null)
            {
                return false;
            }

            // Unlike the count base, this class has no GetProductId hook: the product always comes
            // from the context, and an empty id ends evaluation with false.
            string productId = this.CommerceContext.ProductId;
            if (string.IsNullOrEmpty(productId))
            {
                return false;
            }

            StockInformation stockInformation = this.GetStockInformation(this.GetLocation(), productId);
            if (stockInformation == null)
            {
                return false;
            }

            // The match uses the status Name. For example, a configured StockStatus of "instock"
            // matches a status named "InStock" because the comparison is ordinal and ignores case,
            // while an empty StockStatus never matches.
            string stockStatus = stockInformation.Status.Name;

            return !string.IsNullOrEmpty(this.StockStatus) && stockStatus.Equals(this.StockStatus, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets information about the stock.
        /// </summary>
        /// <remarks>
        /// Makes a request to inventory management system.
        /// </remarks>
        /// <param name="location">The inventory location.</param>
        /// <param name="productId">The product identifier.</param>
        /// <returns>The stock information.</returns>
        protected virtual StockInformation GetStockInformation(string location, string productId)
        {
            // Asserted again because this virtual method can be called or overridden apart from
            // Execute.
            Assert.IsNotNullOrEmpty(productId, "productId");

            var productFacetBuilder = (IInventoryProductBuilder)Factory.CreateObject("inventoryProductBuilder", true);
            var inventoryProduct = productFacetBuilder.CreateInventoryProduct(productId);

            // Builds the same single-product request as the count base, but at Status detail,
            // since only the status name is read.
            var request = new GetStockInformationRequest(Sitecore.Context.Site.Name, new List<InventoryProduct> { inventoryProduct }, StockDetailsLevel.Status) { Location = location };

            // Reads the field directly rather than through the property; both hold the same
            // provider.
            var result = this._inventoryServiceProvider.GetStockInformation(request);

            // A null or empty result gives null, which Execute turns into false. Otherwise the
            // first entry alone is used.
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
    }
#pragma warning restore 618
}
