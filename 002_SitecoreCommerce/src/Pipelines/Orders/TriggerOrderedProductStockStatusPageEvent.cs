/*
 * After a visitor order is submitted, registers one analytics page event for each ordered product
 * that is not in stock. Process asks the inventory provider for stock information on all order
 * lines and keeps products whose status is not InStock. It then asks for pre-order information on
 * those products and builds one data dictionary per product. RaisePageEvent attaches each
 * dictionary to the page event or goal found under Name and registers it on the current page. The
 * provider is created once in the constructor and serves both lookups.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Diagnostics;
using Sitecore.Analytics;
using Sitecore.Analytics.Data;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Inventory;
using Sitecore.Commerce.Pipelines;
using Sitecore.Commerce.Pipelines.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Inventory;
using Sitecore.Globalization;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Orders;
using Sitecore.Commerce.Pipelines.Orders.Common;
using Sitecore.Commerce.Services.Orders;
using Sitecore.Configuration;
using Sitecore.Marketing.Definitions.Goals;

namespace Sitecore.Commerce.Pipelines.Orders
{
    using System.Linq;

    /// <summary>
    /// The trigger event for the order has been submitted
    /// </summary>
    public class TriggerOrderedProductStockStatusPageEvent : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// The entity factory.
        /// </summary>
        private readonly IEntityFactory entityFactory;

        /// <summary>
        /// The inventory service provider
        /// </summary>
        private InventoryServiceProvider inventoryServiceProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="TriggerOrderedProductStockStatusPageEvent" /> class.
        /// </summary>
        /// <param name="entityFactory">The entity factory.</param>
        public TriggerOrderedProductStockStatusPageEvent(IEntityFactory entityFactory)
        {
          this.entityFactory = entityFactory;
          // The provider comes from the configuration factory under the name
          // "inventoryServiceProvider". The true argument makes a missing definition fail here, at
          // construction.
          this.inventoryServiceProvider = (InventoryServiceProvider)Factory.CreateObject("inventoryServiceProvider", true);
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Determines whether [should register event] [the specified arguments].
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>Always <c>true</c>.</returns>
        public virtual bool ShouldRegisterEvent(ServicePipelineArgs args)
        {
            return true;
        }

        /// <summary>
        /// The process.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        public override void Process(ServicePipelineArgs args)
        {
            // Both checks throw on other types, so this processor works only where the request and
            // result are visitor order submission types.
            Assert.IsTrue(args.Request is SubmitVisitorOrderRequest, "args.Request must be of type SubmitVisitorOrderRequest");
            Assert.IsTrue(args.Result is SubmitVisitorOrderResult, "args.Result must be of type SubmitVisitorOrderResult");

            SubmitVisitorOrderResult submitOrderResult = (SubmitVisitorOrderResult)args.Result;
            // A submission that produced no order has nothing to report, so the processor returns
            // without touching Success.
            if (submitOrderResult.Order == null)
            {
              return;
            }

            string shopName = submitOrderResult.Order.ShopName;
            Order order = submitOrderResult.Order;

            // The stock lookup runs eagerly inside this call, while the returned sequence is a
            // lazy filter over the stock results.
            IEnumerable<CartProduct> lineItems = this.GetLineItemsForPageEvents(shopName, order);

            // GetPageEventData is an iterator, so the pre-order lookup runs only when the loop
            // below starts enumerating it.
            IEnumerable<Dictionary<string, object>> data = this.GetPageEventData(shopName, lineItems);

            foreach (var pageEventData in data)
            {
              this.RaisePageEvent(pageEventData, args);
            }

            args.Result.Success = true;
        }

        /// <summary>
        /// Gets the page event data
        /// </summary>
        /// <param name="shopName">The shop name.</param>
        /// <param name="lineItems">The line items.</param>
        /// <returns><see cref="IEnumerable{Dictionary}"/> of data for each product or item</returns>
        protected virtual IEnumerable<Dictionary<string, object>> GetPageEventData(string shopName, IEnumerable<CartProduct> lineItems)
        {
            // Projects the line items into inventory products that carry only the product id.
            var products = lineItems.Select(li => this.CreateInventoryProduct(li));
            var getPreorderableInformationRequest = new GetPreOrderableInformationRequest(shopName, products);
            var preorderabilityInformation = this.inventoryServiceProvider.GetPreOrderableInformation(getPreorderableInformationRequest);

            var orderableInformation = preorderabilityInformation.OrderableInformation;

            foreach (var product in lineItems)
            {
                // Matches pre-order information by product id. SingleOrDefault expects at most one
                // entry per id and throws if two entries share one. When there is no entry, the
                // line falls through to its own stock data.
                var itemInformation = orderableInformation.SingleOrDefault(oi => oi.Product.ProductId == product.ProductId);
                if (itemInformation != null)
                {
                  // PreOrderable is true only when the reported status is named exactly
                  // "PreOrderable"; a status named "OutOfStock", for example, gives false.
                  yield return new Dictionary<string, object>
                  {
                    { "Product", product.ProductId },
                    { "StockStatus", itemInformation.Status },
                    { "InStockDate", itemInformation.InStockDate },
                    { "ShippingDate", itemInformation.ShippingDate },
                    { "PreOrderable", itemInformation.Status.Name == "PreOrderable" },
                    { "ProductName", product.ProductName }
                  };
                }
                else
                {
                  // Without provider information, the dictionary uses the stock fields already on
                  // the cart product, sets PreOrderable to false and has no "Product" key.
                  yield return new Dictionary<string, object>
                  {
                    { "StockStatus", product.StockStatus },
                    { "InStockDate", product.InStockDate },
                    { "ShippingDate", product.ShippingDate },
                    { "PreOrderable", false },
                    { "ProductName", product.ProductName }
                  };
                }
            }
        }   

      /// <summary>
        /// Gets the text of the page event.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>The translated page event text.</returns>
        protected virtual string GetPageEventText(ServicePipelineArgs args)
        {
            // The configured Text is translated for the current language, so every event this
            // processor raises carries the same text.
            return Translate.Text(Text);
        }

        /// <summary>
        /// Gets the data of the page event.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns>An empty dictionary.</returns>
        protected virtual Dictionary<string, object> GetPageEventData(ServicePipelineArgs args)
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Returns the order's products whose stock status is not InStock. Every order line is sent
        /// to the provider with full detail. Each stock entry is then paired with every order
        /// product, and a pair survives only when the ids match and the status is not InStock.
        /// Example: lines A and B with stock A InStock and B OutOfStock yield only B.
        /// </summary>
        protected virtual IEnumerable<CartProduct> GetLineItemsForPageEvents(string shopName, Order order)
        {
          var products = order.Lines.Select(l => l.Product);

          var cartProducts = order.Lines.Select(cl => this.CreateInventoryProduct(cl.Product));

          var stockInformation = this.inventoryServiceProvider.GetStockInformation(new GetStockInformationRequest(shopName, cartProducts, StockDetailsLevel.All));

          return stockInformation.StockInformation.SelectMany(
            si => products,
            (si, product) => new { si, product })
            .Where(a => a.si.Status != StockStatus.InStock && a.si.Product.ProductId == a.product.ProductId).Select(a => a.product);
        }


        /// <summary>
        /// Creates the inventory service request.
        /// </summary>
        /// <param name="cartProduct">The cart product.</param>
        /// <returns>The inventory product.</returns>
        protected virtual InventoryProduct CreateInventoryProduct(CartProduct cartProduct)
        {
          // The factory creates the instance under the name "InventoryProduct", and only ProductId
          // is set, so both lookups rely on the id alone.
          InventoryProduct product = this.entityFactory.Create<InventoryProduct>("InventoryProduct");
          product.ProductId = cartProduct.ProductId;

          return product;
        }

        /// <summary>
        /// Raises the page event which contains data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="args">The arguments.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaisePageEvent(Dictionary<string, object> data, ServicePipelineArgs args)
        {
          // no event data
          if (data == null || data.Count < 1)
          {
            // A null or empty dictionary registers nothing and leaves Success unchanged.
            return;
          }

          // Without a tracker no event can be recorded. This counts as a failure only when page
          // events are enabled; otherwise the method returns quietly.
          if (Tracker.Current == null)
          {
            if (TriggerPageEvent.PageEventsEnabled)
            {
              Log.Error(
                string.Format(CultureInfo.InvariantCulture, "The page event {0} cannot be registered because Tracker.Current is not initialized", this.Name),
                this);
              args.Result.Success = false;
            }

            return;
          }

          // check if the event definition can be found
          IGoalDefinition goalDefinition = null;
          // Name is the lookup key: a page event definition is tried first, and a goal definition
          // with the same name only if none exists.
          var pageEventDefinition = Tracker.MarketingDefinitions.PageEvents[this.Name];
          if (pageEventDefinition == null)
          {
            goalDefinition = Tracker.MarketingDefinitions.Goals[this.Name];
          }

          // If neither definition is found, the event cannot be registered, so the error logs the
          // name with the current page URL and Success is set to false.
          if (pageEventDefinition == null && goalDefinition == null)
          {
            Log.Error(
              string.Format(CultureInfo.InvariantCulture, "Page event or goal definition {0} not found, page URL {1}", this.Name, Tracker.Current.CurrentPage.Url),
              this);
            args.Result.Success = false;
            return;
          }

          // register page event
          PageEventData pageEvent = null;
          // The event data takes the name and the id of whichever definition was found, so a goal
          // is registered through the same page event mechanism.
          if (pageEventDefinition != null)
          {
            pageEvent = new PageEventData(this.Name, pageEventDefinition.Id);
          }
          else
          {
            pageEvent = new PageEventData(this.Name, goalDefinition.Id);
          }
          pageEvent.Text = this.GetPageEventText(args);

          foreach (KeyValuePair<string, object> pageEventData in data)
          {
            // Each key of the data dictionary becomes a custom value on the event, and assignment
            // by indexer replaces any earlier value with the same key.
            pageEvent.CustomValues[pageEventData.Key] = pageEventData.Value;
          }

          // The event is registered on the tracker's current page, the page of the request being
          // processed.
          Tracker.Current.CurrentPage.Register(pageEvent);
        }
    }
}
