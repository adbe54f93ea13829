namespace Commerce.Tests
{
  using System.Linq;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Model;
  using Sitecore.Analytics.Tracking;
  using Sitecore.Analytics.XConnect.DataAccess.Pipelines.ConvertToXConnectEventPipeline;
  using Sitecore.Commerce.CustomModels.PageEvents;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Services.Carts;
  using Sitecore.Pipelines;
  using Xunit;

  [Collection("host")]
  public class ConversionTests
  {
    private static Sitecore.XConnect.Event Convert(PageEventData pageEvent)
    {
      var args = new ConvertToXConnectEventArgs(pageEvent);
      CorePipeline.Run("convertToXConnectEvent", args);
      return args.Result;
    }

    [Fact]
    public void CartPageEventsBecomeTheirXConnectEventsWithTheCartCopied()
    {
      Host.Start();
      var provider = (CartServiceProvider)Sitecore.Configuration.Factory.CreateObject("cartServiceProvider", true);
      var cart = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", "ann")).Cart;
      provider.AddCartLines(new AddCartLinesRequest(cart, new[] { new CartLine { Product = new CartProduct { ProductId = "p1" }, Quantity = 2 } }));
      var events = ((PageContext)Tracker.Current.CurrentPage).PageEvents;

      var created = Assert.IsType<CartCreatedPageEvent>(Convert(events[0]));
      Assert.Equal(cart.ExternalId, created.ExternalId);
      Assert.Equal("storefront", created.ShopName);
      Assert.Equal(events[0].DateTime, created.Timestamp);

      var added = Assert.IsType<LinesAddedToCartPageEvent>(Convert(events[1]));
      Assert.Equal("p1", added.CartLines.Single().ProductId);
      Assert.Equal(2m, added.CartLines.Single().Quantity);
      Assert.Equal("p1", added.Cart.CartLines.Single().Product.ProductId);

      Assert.Null(Convert(new PageEventData("Other", System.Guid.NewGuid())));
    }
  }
}
