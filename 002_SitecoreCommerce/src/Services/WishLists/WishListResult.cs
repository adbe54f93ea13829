namespace Sitecore.Commerce.Services.WishLists
{
  /// <summary>
  /// Defines a WishListResult.
  /// </summary>
  public class WishListResult : ServiceProviderResult
  {
  }
}
