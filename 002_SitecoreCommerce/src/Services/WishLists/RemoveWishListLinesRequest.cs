/*
 * Request for removing lines from a wish list, naming the lines by ID.
 */
namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.WishLists;
  using Sitecore.Diagnostics;

  /// <summary>
  /// Defines a RemoveWishListLinesRequest.
  /// </summary>
  public class RemoveWishListLinesRequest : WishListRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RemoveWishListLinesRequest"/> class.
    /// </summary>
    /// <param name="wishList">The wish list.</param>
    /// <param name="lineIds">The line id.</param>
    public RemoveWishListLinesRequest(WishList wishList, IEnumerable<string> lineIds) 
    {
      // The list and the ID sequence must be non-null; an empty ID sequence passes.
      Assert.IsNotNull(wishList, "wishList");
      Assert.IsNotNull(lineIds, "lineId");

      this.WishList = wishList;
      // Stored as passed, so a lazy sequence is enumerated only when the pipeline reads it.
      this.LineIds = lineIds;
    }

    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }

    /// <summary>
    /// Gets or sets the line IDs.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public IEnumerable<string> LineIds { get; set; }
  }
}
