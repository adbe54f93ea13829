/*
 * Request for changing a wish list as a whole; the list must not be null.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a UpdateWishListRequest.
  /// </summary>
  public class UpdateWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateWishListRequest" /> class.
    /// </summary>
    /// <param name="wishList">The wish list.</param>
    public UpdateWishListRequest(WishList wishList)
    {
      // A null wish list throws; otherwise it is stored as passed.
      Assert.IsNotNull(wishList, "wishList");

      this.WishList = wishList;
    }

    /// <summary>
    /// Gets or sets the wish list.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
