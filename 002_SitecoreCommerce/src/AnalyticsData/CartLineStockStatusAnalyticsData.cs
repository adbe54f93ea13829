/*
 * Records the stock state of one cart line's product for analytics: its id, stock status name and
 * name, plus the in-stock and shipping dates cut to whole days. Initialize fills the values from a
 * cart line, Serialize writes them into a dictionary, and Deserialize reads them back under the
 * same keys.
 */
namespace Sitecore.Commerce.AnalyticsData
{
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Pipelines;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Object with all analytics data about stock status of a product in a cart.
    /// </summary>
    /// <seealso cref="Sitecore.Commerce.AnalyticsData.BaseAnalyticsData" />
    public class CartLineStockStatusAnalyticsData : BaseAnalyticsData
    {
        /// <summary>
        /// Gets or sets the product identifier.
        /// </summary>
        /// <value>
        /// The product identifier.
        /// </value>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets the status of the stock.
        /// </summary>
        /// <value>
        /// The status of the stock.
        /// </value>
        public string StockStatus { get; set; }

        /// <summary>
        /// Gets or sets the state of the in stock date.
        /// </summary>
        /// <value>
        /// The state of the in stock date.
        /// </value>
        public DateTime? InStockDate { get; set; }

        /// <summary>
        /// Gets or sets the shipping date.
        /// </summary>
        /// <value>
        /// The shipping date.
        /// </value>
        public DateTime? ShippingDate { get; set; }

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        /// <value>
        /// The name of the product.
        /// </value>
        public string ProductName { get; set; }

        /// <summary>
        /// Initializes the specified arguments.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <param name="cartLine">The cart line.</param>
        public void Initialize(ServicePipelineArgs args, CartLine cartLine)
        {
            base.Initialize(args);

            // A line without a product gives an empty id and status, null dates and a null name.
            this.ProductId = cartLine.Product != null ? cartLine.Product.ProductId : string.Empty;
            // An empty string is stored when the product has no stock status; otherwise the status
            // name is copied.
            this.StockStatus = cartLine.Product != null && cartLine.Product.StockStatus != (Sitecore.Commerce.Entities.Inventory.StockStatus)null ? cartLine.Product.StockStatus.Name : string.Empty;
            // Only the date part is kept, so a time of 14:30 on some day becomes midnight of that
            // day, and a missing date stays null.
            this.InStockDate = cartLine.Product != null ? cartLine.Product.InStockDate?.Date : (DateTime?)null;
            this.ShippingDate = cartLine.Product != null ? cartLine.Product.ShippingDate?.Date : (DateTime?)null;
            this.ProductName = cartLine.Product?.ProductName;
        }

        /// <summary>
        /// Serializes the specified custom values.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Serialize(IDictionary<string, object> customValues)
        {
            // The product id goes under the key Product, which Deserialize reads back, so the keys
            // here and there must stay in step. Dictionary Add throws if a key already exists.
            customValues.Add("Product", this.ProductId);
            customValues.Add("StockStatus", this.StockStatus);
            customValues.Add("InStockDate", this.InStockDate);
            customValues.Add("ShippingDate", this.ShippingDate);
            customValues.Add("ProductName", this.ProductName);
        }

        /// <summary>
        /// Deserializes the specified custom values.
        /// </summary>
        /// <param name="customValues">The custom values.</param>
        public override void Deserialize(IDictionary<string, object> customValues)
        {
            // Base values are restored first, and then every own value is read as mandatory.
            base.Deserialize(customValues);

            this.ProductId = (string)this.GetMandatoryCustomValueAsObject<string>("Product", customValues);
            this.StockStatus = (string)this.GetMandatoryCustomValueAsObject<string>("StockStatus", customValues);
            this.InStockDate = this.GetMandatoryCustomValueAsObject<DateTime?>("InStockDate", customValues);
            this.ShippingDate = this.GetMandatoryCustomValueAsObject<DateTime?>("ShippingDate", customValues);
            this.ProductName = (string)this.GetMandatoryCustomValueAsObject<string>("ProductName", customValues);
        }
    }
}
