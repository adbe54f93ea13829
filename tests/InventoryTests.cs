/*
 * Plugs a test processor in front of the inventory pipelines, so that it answers them as the
 * external inventory system would. Inventory, order, pricing and globalization calls are then
 * checked for the page events they record and for how those events convert to typed xConnect
 * events. ExternalInventory answers stock, pre-order and indexing requests from a fixed table. The
 * order test also plugs in the order processor from OrderTests, so that a submitted order reaches
 * the stock check.
 */
namespace Commerce.Tests
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.CustomModels.PageEvents;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.Inventory;
  using Sitecore.Commerce.Entities.Prices;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.Globalization;
  using Sitecore.Commerce.Services.Inventory;
  using Sitecore.Commerce.Services.Orders;
  using Sitecore.Commerce.Services.Prices;
  using Sitecore.Configuration;
  using Xunit;

  [Collection("host")]
  public class InventoryTests
  {
    public static InventoryServiceProvider Provider()
    {
      Host.Start();
      // This must follow Host.Start, because Start resets the factory and would drop the prepended
      // processors. The provider is created afterwards, from the changed pipelines.
      Host.PlugInExternalSystem(typeof(ExternalInventory), "commerce.inventory.getStockInformation", "commerce.inventory.getPreOrderableInformation", "commerce.inventory.stockStatusForIndexing");
      return (InventoryServiceProvider)Factory.CreateObject("inventoryServiceProvider", true);
    }

    private static InventoryProduct Product(string id)
    {
      return new InventoryProduct { ProductId = id };
    }

    [Fact]
    public void VisitedOutOfStockProductRegistersItsStockStatus()
    {
      var provider = Provider();
      // Results follow request order, so stock[0] is p1, in stock with five, and stock[1] is p2,
      // out of stock.
      var stock = provider.GetStockInformation(new GetStockInformationRequest("storefront", new[] { Product("p1"), Product("p2") })).StockInformation.ToList();

      // The out-of-stock p2 is visited first, so it is events[0]. The in-stock p1 visit that
      // follows records an event with no custom values.
      provider.VisitedProductStockStatus(new VisitedProductStockStatusRequest("storefront", stock[1]) { Location = "north" });
      provider.VisitedProductStockStatus(new VisitedProductStockStatusRequest("storefront", stock[0]));

      var events = Host.PageEvents();
      Assert.Equal("OutOfStock", events[0].CustomValues["StockStatus"]);
      Assert.Empty(events[1].CustomValues);
      var converted = (VisitedProductStockStatusPageEvent)Host.ConvertToXConnect(events[0]);
      Assert.Equal("p2", converted.InventoryProduct.ProductId);
      Assert.Equal("north", converted.Location);
    }

    [Fact]
    public void StockNotificationSignUpAndRemovalRegisterTheirEvents()
    {
      var provider = Provider();
      provider.VisitorSignUpForStockNotification(new VisitorSignUpForStockNotificationRequest("storefront", "v1", "ann@example.com", Product("p2")));
      provider.ProductsAreBackInStock(new ProductsAreBackInStockRequest("storefront", new[] { Product("p2") }));
      var removal = new RemoveVisitorFromStockNotificationRequest("storefront", "v1", Product("p2"));
      provider.RemoveVisitorFromStockNotification(removal);
      // The first removal runs without the flag. Only the second call, made after
      // RequestNotificationRemoved is set, records the unsubscription, so three events appear.
      removal.RequestContext.Properties["RequestNotificationRemoved"] = true;
      provider.RemoveVisitorFromStockNotification(removal);

      var events = Host.PageEvents();
      Assert.Equal(new[] { "Back In Stock Subscription", "Products Are Back In Stock", "Back In Stock Unsubscription" }, events.Select(e => e.Name));
      // The subscription's interest date is today in UTC plus 180 days, cut to the date.
      Assert.Equal(DateTime.UtcNow.AddDays(180).Date, events[0].CustomValues["InterestDate"]);
      Assert.Equal("p2", ((BackInStockSubscriptionPageEvent)Host.ConvertToXConnect(events[0])).InventoryProduct.ProductId);
      Assert.Contains("p2", ((ProductsAreBackInStockPageEvent)Host.ConvertToXConnect(events[1])).RequestJson);
    }

    [Fact]
    public void SubmittedOrderRegistersTheStockStatusOfItsProductsThatAreNotInStock()
    {
      Provider();
      // Adds the order processor after Provider, so the inventory processor is already in place
      // for the stock check during submission.
      Host.PlugInExternalSystem(typeof(OrderTests.ExternalOrders), "commerce.orders.submitVisitorOrder");
      var cart = new Cart { ExternalId = "c2", ShopName = "storefront", Total = new Total { Amount = 3m } };
      cart.Lines.Add(new CartLine { ExternalCartLineId = "0", Product = new CartProduct { ProductId = "p1", ProductName = "Lamp" }, Quantity = 1 });
      cart.Lines.Add(new CartLine { ExternalCartLineId = "1", Product = new CartProduct { ProductId = "p2", ProductName = "Desk" }, Quantity = 1 });

      ((OrderServiceProvider)Factory.CreateObject("orderServiceProvider", true)).SubmitVisitorOrder(new SubmitVisitorOrderRequest(cart));

      // Only p2 is not in stock, so exactly one stock-status event is recorded and Single finds
      // it.
      var stockEvent = Host.PageEvents().Single(e => e.Name == "Ordered Product Stock Status");
      var converted = (OrderedProductStockStatusPageEvent)Host.ConvertToXConnect(stockEvent);
      Assert.Equal("p2", converted.ProductId);
      Assert.Equal("Desk", converted.ProductName);
      // p2 has no stock and can be pre-ordered, so the event holds the PreOrderable status value.
      Assert.Equal(StockStatus.PreOrderable.Value, converted.StockStatus);
      Assert.True(converted.PreOrderable);
    }

    [Fact]
    public void ChosenCurrencyAndCultureRegisterTheirEvents()
    {
      Host.Start();
      ((PricingServiceProvider)Factory.CreateObject("pricingServiceProvider", true)).CurrencyChosen(new CurrencyChosenRequest("storefront", "EUR"));
      ((GlobalizationServiceProvider)Factory.CreateObject("globalizationServiceProvider", true)).CultureChosen(new CultureChosenRequest("storefront", "de-DE"));

      var events = Host.PageEvents();
      // The event text puts the currency code in parentheses.
      Assert.Equal("The currency (EUR) was selected.", events[0].Text);
      Assert.Equal("EUR", ((CurrencyChosenPageEvent)Host.ConvertToXConnect(events[0])).CurrencyCode);
      Assert.Equal("de-DE", ((CultureChosenPageEvent)Host.ConvertToXConnect(events[1])).Culture);
    }

    /// <summary>
    /// Plays the external commerce system's inventory: p1 has five in stock at the north location
    /// (the shop's default), none elsewhere; p2 has none and can be pre-ordered.
    /// </summary>
    public class ExternalInventory : PipelineProcessor<ServicePipelineArgs>
    {
      /// <summary>
      /// Static table keyed by product id and shared across tests. A product id missing from it
      /// throws KeyNotFoundException in every branch.
      /// </summary>
      public static readonly Dictionary<string, int> Stock = new Dictionary<string, int> { { "p1", 5 }, { "p2", 0 } };

      /// <summary>
      /// Dispatches on the request type, and any other request type passes through unchanged.
      /// </summary>
      public override void Process(ServicePipelineArgs args)
      {
        switch (args.Request)
        {
          // A product counts as in stock only if its count is above zero and the request gives
          // either no location or north. For example, p1 asked for at another location comes back
          // out of stock.
          case GetStockInformationRequest request:
            ((GetStockInformationResult)args.Result).StockInformation = request.Products
              .Select(p => Stock[p.ProductId] > 0 && (string.IsNullOrEmpty(request.Location) || request.Location == "north")
                ? new StockInformation { Product = p, Count = Stock[p.ProductId], Status = StockStatus.InStock }
                : new StockInformation { Product = p, Status = StockStatus.OutOfStock })
              .ToList();
            break;
          // Only products with zero stock are returned as pre-orderable, all with the same
          // in-stock date.
          case GetPreOrderableInformationRequest request:
            ((GetPreOrderableInformationResult)args.Result).OrderableInformation = request.Products
              .Where(p => Stock[p.ProductId] == 0)
              .Select(p => new OrderableInformation { Product = p, Status = StockStatus.PreOrderable, InStockDate = new DateTime(2027, 2, 1) })
              .ToList();
            break;
          // In-stock products list north as their only location. Zero-stock products list none and
          // are marked pre-orderable.
          case StockStatusForIndexingRequest request:
            ((StockStatusForIndexingResult)args.Result).IndexStockInformation = request.Products
              .Select(p => new IndexStockInformation { InStockLocations = Stock[p.ProductId] > 0 ? new[] { "north" } : new string[0], PreOrderable = Stock[p.ProductId] == 0 })
              .ToList();
            break;
        }
      }
    }
  }
}
