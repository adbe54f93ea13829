using Sitecore.Commerce.Entities;

namespace Sitecore.Commerce.Providers
{
  /// <summary>
  /// A shop provider.
  /// </summary>
  public interface IShopProvider
  {
    /// <summary>
    /// Gets the shop.
    /// </summary>
    /// <returns>The shop.</returns>
    Shop GetShop(string shopName = null);
  }
}
