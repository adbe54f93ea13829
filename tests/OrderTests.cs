/*
 * Runs the order, customer and loyalty service providers from Sitecore configuration, with
 * ExternalOrders plugged into the pipeline steps that talk to the external commerce system. The
 * tests then check the page events, outcomes and results that the providers produce. Each test
 * first calls Provider, and the exact event lists in the asserts expect each start to begin with
 * no page events. ExternalOrders keeps orders in a static dictionary. Tests that need an existing
 * order put it there directly. The host collection stops these tests from running in parallel with
 * other tests that use the host.
 */
namespace Commerce.Tests
{
  using System.Collections.Generic;
  using System.Linq;
  using Newtonsoft.Json;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Tracking;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.GiftCards;
  using Sitecore.Commerce.Entities.Orders;
  using Sitecore.Commerce.Entities.Prices;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.Customers;
  using Sitecore.Commerce.Services.LoyaltyPrograms;
  using Sitecore.Commerce.Services.Orders;
  using Sitecore.Configuration;
  using Xunit;

  [Collection("host")]
  public class OrderTests
  {
    /// <summary>
    /// Starts the host and plugs ExternalOrders into the submit, get, cancel and join-loyalty
    /// pipelines before the provider is created, so every provider call in these tests runs through
    /// it.
    /// </summary>
    private static OrderServiceProvider Provider()
    {
      Host.Start();
      Host.PlugInExternalSystem(typeof(ExternalOrders), "commerce.orders.submitVisitorOrder", "commerce.orders.getVisitorOrder", "commerce.orders.visitorCancelOrder", "commerce.loyaltyPrograms.joinLoyaltyProgram");

      return (OrderServiceProvider)Factory.CreateObject("orderServiceProvider", true);
    }

    [Fact]
    public void SubmittedOrderRegistersItsGoalWithTheTotalAndItsGiftCardPayment()
    {
      var provider = Provider();
      // The total of 48.5 EUR and a gift-card payment of the same amount let the test follow one
      // figure through the goal, the gift card event and the outcome.
      var cart = new Cart { ExternalId = "c1", ShopName = "storefront", CurrencyCode = "EUR", Total = new Total { Amount = 48.5m, CurrencyCode = "EUR" } };
      cart.Lines.Add(new CartLine { ExternalCartLineId = "0", Product = new CartProduct { ProductId = "p1" }, Quantity = 1 });
      cart.Payment.Add(new GiftCardPaymentInfo { ExternalId = "pay1", CardNumber = "g1", Amount = 48.5m });

      var order = provider.SubmitVisitorOrder(new SubmitVisitorOrderRequest(cart)).Order;

      var events = Host.PageEvents();
      // The order goal is expected before the gift card event, so the indexes below depend on that
      // order.
      Assert.Equal(new[] { "Visitor Order Created", "Gift Card Purchase" }, events.Select(e => e.Name));
      // The goal's Value is the whole number 48 although the total is 48.5, while the gift card
      // event keeps 48.5 exactly in its custom values.
      Assert.Equal(48, events[0].Value);
      Assert.Equal(order.ExternalId, events[0].CustomValues["ExternalId"]);
      Assert.Equal(48.5m, events[1].CustomValues["GiftCardAmount"]);
      Assert.Equal(order.OrderID, events[1].CustomValues["OrderId"]);

      // One outcome is registered on the current page, and it carries the full decimal total and
      // the cart's currency.
      var outcome = ((PageContext)Tracker.Current.CurrentPage).Outcomes.Single();
      Assert.Equal(new System.Guid("{9016E456-95CB-42E9-AD58-997D6D77AE83}"), outcome.OutcomeDefinition.Id);
      Assert.Equal(48.5m, outcome.MonetaryValue);
      Assert.Equal("EUR", outcome.CurrencyCode);
      // ConvertToXConnect maps the tracker outcome to its xConnect model type, which carries the
      // order's ExternalId and lines.
      var submittedOutcome = (Sitecore.Commerce.CustomModels.Outcomes.SubmittedOrderOutcome)Host.ConvertToXConnect(outcome);
      Assert.Equal(order.ExternalId, submittedOutcome.ExternalId);
      Assert.Equal("p1", submittedOutcome.Order.CartLines.Single().Product.ProductId);

      Assert.IsType<Sitecore.Commerce.CustomModels.Goals.VisitorOrderCreatedGoal>(Host.ConvertToXConnect(events[0]));
    }

    [Fact]
    public void SubmittedOrderOfAUserRegistersTheUsersNameAndKeepsItsParties()
    {
      var provider = Provider();
      var customers = (CustomerServiceProvider)Factory.CreateObject("customerServiceProvider", true);
      // The random suffix keeps user names unique across runs, because users created here are not
      // removed.
      var name = "milo" + System.Guid.NewGuid().ToString("N");
      var create = new CreateUserRequest(name, "secret", "milo@example.org", "storefront");
      create.Properties["UserId"] = "ext-" + name;
      customers.CreateUser(create);
      var buyer = new CreateUserRequest("buyer" + name, "secret", "buyer@example.org", "storefront");
      buyer.Properties["UserId"] = "ext-buyer" + name;
      customers.CreateUser(buyer);
      // UserId and CustomerId name different users, so the goal's two name values can be told
      // apart.
      var cart = new Cart { ExternalId = "c3", ShopName = "storefront", UserId = "ext-" + name, CustomerId = "ext-buyer" + name, Total = new Total { Amount = 5m } };
      cart.Lines.Add(new CartLine { ExternalCartLineId = "0", Product = new CartProduct { ProductId = "p1" }, Quantity = 2 });
      cart.Parties.Add(new Sitecore.Commerce.Entities.Party { FirstName = "Milo", City = "Oslo" });

      var order = provider.SubmitVisitorOrder(new SubmitVisitorOrderRequest(cart)).Order;

      var goal = Host.PageEvents().Single(e => e.Name == "Visitor Order Created");
      // UserName comes from the user whose external id is the cart's UserId, and Name comes from
      // the user matching CustomerId, each with the CommerceUsers domain prefix.
      Assert.Equal("CommerceUsers\\" + name, goal.CustomValues["UserName"]);
      Assert.Equal("CommerceUsers\\buyer" + name, goal.CustomValues["Name"]);
      Assert.Equal("Oslo", order.Parties.Single().City);
      // The order is read back by id and user name, and its party survives being stored.
      Assert.Equal("Milo", provider.GetVisitorOrder(new GetVisitorOrderRequest(order.OrderID, name, "storefront")).Order.Parties.Single().FirstName);
      // GetUser with an unknown external id reports failure instead of throwing.
      Assert.False(customers.GetUser(new GetUserRequest { ExternalId = "ext-none" }).Success);
    }

    [Fact]
    public void ReorderAddsTheOrdersLinesToTheCustomersCart()
    {
      var provider = Provider();
      var order = new Order { OrderID = "o1", ExternalId = "o1", ShopName = "storefront", CustomerId = "ann", Total = new Total { Amount = 3m } };
      order.Lines.Add(new CartLine { ExternalCartLineId = "0", Product = new CartProduct { ProductId = "p1" }, Quantity = 2 });
      order.Lines.Add(new CartLine { ExternalCartLineId = "1", Product = new CartProduct { ProductId = "p2" }, Quantity = 1 });
      order.Parties.Add(new Sitecore.Commerce.Entities.Party { ExternalId = "pt-milo", FirstName = "Milo", City = "Oslo" });
      // The shipping entry refers to the party by ExternalId and to both lines by their ids, so
      // Reorder must rewrite these references for the new cart.
      order.Shipping.Add(new ShippingInfo { ExternalId = "s1", PartyID = "pt-milo", ShippingMethodID = "sh-1", LineIDs = { "0", "1" } });
      // The order is stored directly so the get pipeline step finds it by id.
      ExternalOrders.Store["o1"] = order;

      // Only line "1" is reordered, so the cart gets p2 alone.
      var cart = provider.Reorder(new ReorderRequest("ann", "o1", new[] { "1" })).Cart;

      Assert.Equal(new[] { "p2" }, cart.Lines.Select(l => l.Product.ProductId));
      Assert.Equal("Oslo", cart.Parties.Single().City);
      var shipping = cart.Shipping.Single();
      // The shipping's PartyID and single LineID must point at the cart's new party and line ids,
      // not the order's old ones, and the method id is kept.
      Assert.Equal(new[] { "sh-1", cart.Parties[0].ExternalId, cart.Lines[0].ExternalCartLineId }, new[] { shipping.ShippingMethodID, shipping.PartyID, shipping.LineIDs.Single() });
      Assert.Equal("Reorder Requested", Host.PageEvents().Last().Name);
      // A line id that matches no order line makes Reorder report failure.
      Assert.False(provider.Reorder(new ReorderRequest("ann", "o1", new[] { "9" })).Success);
    }

    [Fact]
    public void CancelledOrderAndJoinedLoyaltyProgramRegisterTheirEvents()
    {
      var provider = Provider();
      ExternalOrders.Store["o2"] = new Order { OrderID = "o2", ExternalId = "o2", ShopName = "storefront", Total = new Total { Amount = 12m } };

      Assert.True(provider.VisitorCancelOrder(new VisitorCancelOrderRequest("o2", "ann", "storefront")).Success);
      // Cancelling an unknown id fails because ExternalOrders sets Success from the store lookup,
      // and no event is expected for it.
      Assert.False(provider.VisitorCancelOrder(new VisitorCancelOrderRequest("o9", "ann", "storefront")).Success);
      ((LoyaltyProgramServiceProvider)Factory.CreateObject("loyaltyProgramServiceProvider", true)).JoinLoyaltyProgram(new JoinLoyaltyProgramRequest("ann", "storefront", "gold"));

      var events = Host.PageEvents();
      Assert.Equal(new[] { "Visitor Order Cancel", "Loyalty Program Joined" }, events.Select(e => e.Name));
      // The cancel event carries the stored order's total as a decimal.
      Assert.Equal(12m, events[0].CustomValues["Total"]);
      // The card number comes from ExternalOrders, which builds it as "card-" plus the user id.
      Assert.Equal("card-ann", events[1].CustomValues["CardNumber"]);
    }

    /// <summary>
    /// Plays the external commerce system's order processors: a submitted cart becomes a stored
    /// order, an order is read back or cancelled by its id, and a joined program gives a card.
    /// </summary>
    public class ExternalOrders : PipelineProcessor<ServicePipelineArgs>
    {
      /// <summary>
      /// Nothing here clears the store, so entries outlive each test, and ids such as o1, o2 and
      /// order-c1 must stay distinct.
      /// </summary>
      public static readonly Dictionary<string, Order> Store = new Dictionary<string, Order>();

      /// <summary>
      /// Dispatches on the request's runtime type, and requests of any other type leave the result
      /// untouched.
      /// </summary>
      public override void Process(ServicePipelineArgs args)
      {
        switch (args.Request)
        {
          case SubmitVisitorOrderRequest submit:
            // A JSON round trip with TypeNameHandling.Auto turns the cart into an Order, so fields
            // with matching names carry over and derived types survive through their type names.
            var order = JsonConvert.DeserializeObject<Order>(JsonConvert.SerializeObject(submit.Cart), new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto });
            // Payment is set from the cart's own collection after the round trip, so its
            // GiftCardPaymentInfo entries come over as they were.
            order.Payment = submit.Cart.Payment;
            // Order ids are "order-" plus the cart's ExternalId, so cart c1 becomes order-c1.
            order.OrderID = "order-" + submit.Cart.ExternalId;
            Store[order.OrderID] = order;
            ((SubmitVisitorOrderResult)args.Result).Order = order;
            break;
          case VisitorCancelOrderRequest cancel:
            Order cancelled;
            // On a miss the out value is null, which gives NotCancelled below.
            args.Result.Success = Store.TryGetValue(cancel.OrderID, out cancelled);
            ((VisitorCancelOrderResult)args.Result).CancelledOrder = cancelled;
            ((VisitorCancelOrderResult)args.Result).CancellationStatus = cancelled == null ? OrderCancellation.NotCancelled : OrderCancellation.Cancelled;
            break;
          case JoinLoyaltyProgramRequest join:
            ((JoinLoyaltyProgramResult)args.Result).LoyaltyCard = new Sitecore.Commerce.Entities.LoyaltyPrograms.LoyaltyCard { ExternalId = "card-" + join.UserId, CardNumber = "card-" + join.UserId, CustomerId = join.UserId, ShopName = "storefront" };
            break;
          case GetVisitorOrderRequest get:
            Order found;
            // Success follows the lookup, so an unknown order id gives a failed result with a null
            // Order.
            args.Result.Success = Store.TryGetValue(get.OrderID, out found);
            ((GetVisitorOrderResult)args.Result).Order = found;
            break;
        }
      }
    }
  }
}
