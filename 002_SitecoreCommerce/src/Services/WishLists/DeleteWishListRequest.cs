/*
 * Request for deleting the given wish list, which must not be null.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a DeleteWishListRequest.
  /// </summary>
  public class DeleteWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteWishListRequest" /> class.
    /// </summary>
    /// <param name="wishList">The wishlist.</param>
    public DeleteWishListRequest(WishList wishList) 
    {
      // Throws on a null wish list; the list is stored as passed.
      Assert.IsNotNull(wishList, "wishList");

      this.WishList = wishList;
    }

    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
