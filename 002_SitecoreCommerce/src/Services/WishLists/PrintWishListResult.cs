namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a PrintWishListResult.
  /// </summary>
  public class PrintWishListResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
