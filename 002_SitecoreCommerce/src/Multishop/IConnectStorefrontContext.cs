namespace Sitecore.Commerce.Multishop
{
  using Sitecore.Collections;
  using Sitecore.Data.Items;

  /// <summary>
  /// The storefront context interface.
  /// </summary>
  public interface IConnectStorefrontContext
  {
    /// <summary>
    /// Gets the storefront configuration item.
    /// </summary>
    Item StorefrontConfiguration { get; }
  }
}
