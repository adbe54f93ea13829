/*
 * Request for adding lines to an existing wish list; the constructor requires both the list and
 * the lines.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a AddLinesToWishListRequest.
  /// </summary>
  public class AddLinesToWishListRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AddLinesToWishListRequest"/> class.
    /// </summary>
    /// <param name="wishList">The wish list.</param>
    /// <param name="lines">The lines.</param>
    public AddLinesToWishListRequest(WishList wishList, IEnumerable<WishListLine> lines)
    {
      // Both checks throw on null; an empty sequence of lines passes.
      Assert.IsNotNull(wishList, "wishList");
      Assert.IsNotNull(lines, "lines");

      this.WishList = wishList;
      // The sequence is stored as passed, so a lazy sequence is only enumerated when the pipeline
      // reads it.
      this.Lines = lines;
    }

    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }

    /// <summary>
    /// Gets or sets the Lines.
    /// </summary>
    public IEnumerable<WishListLine> Lines { get; set; }
  }
}
