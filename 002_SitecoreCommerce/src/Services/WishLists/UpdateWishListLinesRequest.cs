/*
 * Request for changing existing lines of a wish list, carrying the list and the new line values.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a UpdateWishListLinesRequest.
  /// </summary>
  public class UpdateWishListLinesRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateWishListLinesRequest" /> class.
    /// </summary>
    /// <param name="wishList">The wish list.</param>
    /// <param name="lines">The lines.</param>
    public UpdateWishListLinesRequest(WishList wishList, IEnumerable<WishListLine> lines) 
    {
      // Throws on a null list or null lines; an empty line sequence is accepted.
      Assert.IsNotNull(wishList, "wishList");
      Assert.IsNotNull(lines, "lines");

      this.WishList = wishList;
      // The sequence is kept as passed, not copied.
      this.Lines = lines;
    }

    /// <summary>
    /// Gets or sets the wish list.
    /// </summary>
    public WishList WishList { get; set; }

    /// <summary>
    /// Gets or sets the lines.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public IEnumerable<WishListLine> Lines { get; set; }
  }
}
