/*
 * Evaluates the cart and stock rule conditions with an empty RuleContext, so each condition finds
 * its data through the host and not through the context. The cart conditions read the tracked
 * visitor's cart. The stock conditions read the storefront context's current product and location.
 * Stock figures come from what InventoryTests.Provider sets up, and the expected results below,
 * such as 5 for p1 at north, follow that setup.
 */
namespace Commerce.Tests
{
  using System;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.Prices;
  using Sitecore.Commerce.Rules.Conditions;
  using Sitecore.Commerce.Rules.Conditions.Inventory;
  using Sitecore.Commerce.Services.Carts;
  using Sitecore.Configuration;
  using Sitecore.Rules;
  using Storefront;
  using Xunit;

  [Collection("host")]
  public class RuleTests
  {
    private static CartLine Line(string productId, decimal quantity)
    {
      return new CartLine { Product = new CartProduct { ProductId = productId }, Quantity = quantity };
    }

    [Fact]
    public void CartConditionsCompareTheVisitorsCartsWithTheRule()
    {
      Host.Start();
      var carts = (CartServiceProvider)Factory.CreateObject("cartServiceProvider", true);
      // The cart is created for the tracked contact's id, so the conditions treat it as the
      // current visitor's cart.
      var visitorId = Sitecore.Analytics.Tracker.Current.Contact.ContactId.ToString();
      var cart = carts.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", visitorId)).Cart;
      cart.Total = new Total { Amount = 60m };
      carts.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 2), Line("p2", 3) }));
      // A second cart for another visitor must not change the results for the first.
      carts.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "bob"));

      var context = new RuleContext();
      // 60 is greater than 50, but 60 is not less than 60.
      Assert.True(new CartTotalCondition<RuleContext> { CartTotal = 50m, OperatorId = "GreaterThan" }.Evaluate(context));
      Assert.False(new CartTotalCondition<RuleContext> { CartTotal = 60m, OperatorId = "LessThan" }.Evaluate(context));
      // p2 has quantity 3, so Equal holds, while p1 has 2, which is not at least 3.
      Assert.True(new SpecificProductQuantityCondition<RuleContext> { ProductId = "p2", ProductQuantity = 3m, OperatorId = "Equal" }.Evaluate(context));
      Assert.False(new SpecificProductQuantityCondition<RuleContext> { ProductId = "p1", ProductQuantity = 3m, OperatorId = "GreaterThanOrEqual" }.Evaluate(context));
      // The total quantity is 2 + 3 = 5, so LessThanOrEqual 5 holds.
      Assert.True(new TotalProductQuantityCondition<RuleContext> { TotalProductQuantity = 5m, OperatorId = "LessThanOrEqual" }.Evaluate(context));
      // An operator id outside the known set throws InvalidOperationException.
      Assert.Throws<InvalidOperationException>(() => new TotalProductQuantityCondition<RuleContext> { OperatorId = "Between" }.Evaluate(context));
    }

    [Fact]
    public void StockConditionsCompareTheProductsStockAtTheLocation()
    {
      InventoryTests.Provider();
      var storefront = (StorefrontContext)Factory.CreateObject("commerceContext", true);
      storefront.CurrentProductId = "p1";
      storefront.CurrentInventoryLocation = "north";

      var context = new RuleContext();
      Assert.True(new CurrentProductStockCountCondition<RuleContext> { StockCount = 5m, OperatorId = "Equal" }.Evaluate(context));
      Assert.False(new CurrentProductStockCountByLocationCondition<RuleContext> { ShopLocation = "south", StockCount = 0m, OperatorId = "GreaterThan" }.Evaluate(context));
      Assert.True(new SpecificProductStockCountCondition<RuleContext> { ProductId = "p2", StockCount = 1m, OperatorId = "LessThan" }.Evaluate(context));
      // With no ProductId or location given, the condition evaluates to false.
      Assert.False(new SpecificProductStockCountByLocationCondition<RuleContext> { OperatorId = "Equal" }.Evaluate(context));
      Assert.True(new CurrentProductStockStatusCondition<RuleContext> { StockStatus = "instock" }.Evaluate(context));
      Assert.True(new CurrentProductStockStatusByLocationCondition<RuleContext> { ShopLocation = "south", StockStatus = "OutOfStock" }.Evaluate(context));

      // With an empty current product, the status condition is false even for OutOfStock.
      storefront.CurrentProductId = string.Empty;
      Assert.False(new CurrentProductStockStatusCondition<RuleContext> { StockStatus = "OutOfStock" }.Evaluate(context));
    }
  }
}
