namespace Sitecore.Commerce.Services.WishLists
{
  /// <summary>
  /// Defines a WishListRequest.
  /// </summary>
  public class WishListRequest : ServiceProviderRequest
  {
  }
}
