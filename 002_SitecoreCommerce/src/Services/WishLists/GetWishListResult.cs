namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a GetWishListResult.
  /// </summary>
  public class GetWishListResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the wish list.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
