namespace Commerce.Tests
{
  using System.Linq;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Services.Carts;
  using Xunit;

  [Collection("host")]
  public class CartTests
  {
    private static CartServiceProvider Provider()
    {
      Host.Start();
      return (CartServiceProvider)Sitecore.Configuration.Factory.CreateObject("cartServiceProvider", true);
    }

    private static CartLine Line(string productId, decimal quantity)
    {
      return new CartLine { Product = new CartProduct { ProductId = productId }, Quantity = quantity };
    }

    [Fact]
    public void CreatedCartKeepsItsLinesAndIsResumedForTheSameUser()
    {
      var provider = Provider();
      var created = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann"));
      Assert.True(created.Success);
      Assert.False(string.IsNullOrEmpty(created.Cart.ExternalId));
      Assert.Equal(CartStatus.InProcess, created.Cart.Status);

      var added = provider.AddCartLines(new AddCartLinesRequest(created.Cart, new[] { Line("p1", 2), Line("p2", 1) }));
      Assert.Equal(new[] { "0", "1" }, added.AddedCartLineExternalIds);

      var resumed = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann"));
      Assert.Equal(created.Cart.ExternalId, resumed.Cart.ExternalId);
      Assert.Equal(new[] { "p1", "p2" }, resumed.Cart.Lines.Select(l => l.Product.ProductId));

      var other = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "bob"));
      Assert.NotEqual(created.Cart.ExternalId, other.Cart.ExternalId);
      Assert.Empty(other.Cart.Lines);
    }

    [Fact]
    public void LockedCartRefusesChangesUntilUnlocked()
    {
      var provider = Provider();
      var cart = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann")).Cart;
      cart = provider.LockCart(new LockCartRequest(cart)).Cart;

      var refused = provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 1) }));
      Assert.False(refused.Success);
      Assert.Empty(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Lines);

      cart = provider.UnlockCart(new UnlockCartRequest(cart)).Cart;
      Assert.True(provider.AddCartLines(new AddCartLinesRequest(cart, new[] { Line("p1", 1) })).Success);
      Assert.Single(provider.LoadCart(new LoadCartRequest("storefront", cart.ExternalId, "ann")).Cart.Lines);
    }
  }
}
