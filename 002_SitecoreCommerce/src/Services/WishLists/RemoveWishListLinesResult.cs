namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.ObjectModel;
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a RemoveWishListLinesResult.
  /// </summary>
  public class RemoveWishListLinesResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }

    /// <summary>
    /// Gets or sets the removed WishList lines.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public ReadOnlyCollection<WishListLine> RemovedLines { get; set; }
  }
}
