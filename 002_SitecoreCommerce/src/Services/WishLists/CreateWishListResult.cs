namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a CreateWishListResult.
  /// </summary>
  public class CreateWishListResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
