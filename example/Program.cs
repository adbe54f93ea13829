// The example: loads the shipped configuration into the stand-in host sets the context site and starts a visit,
// then creates or resumes the cart of the user named first on the command line, adds one line for
// each product id that follows, and prints the resulting cart as JSON.
namespace Commerce.Example
{
  using System;
  using System.IO;
  using System.Linq;
  using Newtonsoft.Json;
  using Sitecore.Analytics;
  using Sitecore.Analytics.Tracking;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Services.Carts;
  using Sitecore.Configuration;
  using Sitecore.Sites;

  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length < 1)
      {
        Console.Error.WriteLine("usage: Example.exe <user name> [product id ...]");
        return 1;
      }

      Factory.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Config", "Include"));
      Sitecore.Context.Site = new SiteContext("storefront");
      Tracker.Current = new TrackerVisit(new Contact(), "/cart");

      var provider = (CartServiceProvider)Factory.CreateObject("cartServiceProvider", true);
      var cart = provider.CreateOrResumeCart(new CreateOrResumeCartRequest("storefront", args[0])).Cart;
      var lines = args.Skip(1).Select(id => new CartLine { Product = new CartProduct { ProductId = id }, Quantity = 1 }).ToList();
      var result = provider.AddCartLines(new AddCartLinesRequest(cart, lines));

      Console.WriteLine(JsonConvert.SerializeObject(result.Cart, Formatting.Indented));
      return result.Success ? 0 : 2;
    }
  }
}
