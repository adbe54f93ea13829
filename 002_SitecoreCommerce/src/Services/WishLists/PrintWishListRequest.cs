/*
 * Request for printing the given wish list, which must not be null.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a PrintWishListRequest.
  /// </summary>
  public class PrintWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PrintWishListRequest"/> class.
    /// </summary>
    /// <param name="wishList">The wish list.</param>
    public PrintWishListRequest(WishList wishList) 
    {
      // Throws on null; the wish list is stored as passed.
      Assert.ArgumentNotNull(wishList, "wishList");

      this.WishList = wishList;
    }

    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }
  }
}
