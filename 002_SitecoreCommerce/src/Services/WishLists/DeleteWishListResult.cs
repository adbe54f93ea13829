namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a DeleteWishListResult.
  /// </summary>
  public class DeleteWishListResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
