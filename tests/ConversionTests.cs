/*
 * Creates a cart and adds a line through the cart service provider, then runs the recorded page
 * events through the conversion pipeline. It checks that each becomes its typed xConnect event
 * with the cart data copied, and that an unknown event name converts to null.
 */
namespace Commerce.Tests
{
  using System.Linq;
  using Sitecore.Analytics.Model;
  using Sitecore.Commerce.CustomModels.PageEvents;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Services.Carts;
  using Xunit;

  [Collection("host")]
  public class ConversionTests
  {
    [Fact]
    public void CartPageEventsBecomeTheirXConnectEventsWithTheCartCopied()
    {
      Host.Start();
      var provider = (CartServiceProvider)Sitecore.Configuration.Factory.CreateObject("cartServiceProvider", true);
      // Creating the cart records the first page event and adding lines records the second, which
      // is why events[0] and events[1] are read as those two.
      var cart = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann")).Cart;
      provider.AddCartLines(new AddCartLinesRequest(cart, new[] { new CartLine { Product = new CartProduct { ProductId = "p1" }, Quantity = 2 } }));
      var events = Host.PageEvents();

      var created = Assert.IsType<CartCreatedPageEvent>(Host.ConvertToXConnect(events[0]));
      Assert.Equal(cart.ExternalId, created.ExternalId);
      Assert.Equal("storefront", created.ShopName);
      // The converted event takes the tracked event's time as its timestamp.
      Assert.Equal(events[0].DateTime, created.Timestamp);

      var added = Assert.IsType<LinesAddedToCartPageEvent>(Host.ConvertToXConnect(events[1]));
      Assert.Equal("p1", added.CartLines.Single().ProductId);
      Assert.Equal(2m, added.CartLines.Single().Quantity);
      Assert.Equal("p1", added.Cart.CartLines.Single().Product.ProductId);

      // An event named Other has no matching converter, so the pipeline result stays null.
      Assert.Null(Host.ConvertToXConnect(new PageEventData("Other", System.Guid.NewGuid())));
    }
  }
}
