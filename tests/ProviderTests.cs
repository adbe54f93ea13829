/*
 * Checks the configured shop provider: without a name, GetShop takes the context site's name,
 * storefront, and otherwise it uses the given name.
 */
namespace Commerce.Tests
{
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Providers;
  using Xunit;

  [Collection("host")]
  public class ProviderTests
  {
    [Fact]
    public void ShopProviderNamesTheShopAfterTheContextSiteWhenNoNameIsGiven()
    {
      Host.Start();
      var provider = (IShopProvider)Sitecore.Configuration.Factory.CreateObject("shopProvider", true);

      Assert.Equal("storefront", provider.GetShop(null).Name);
      Assert.Equal("other", provider.GetShop("other").Name);
    }
  }
}
