namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.ObjectModel;
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines an UpdateWishListLinesResult.
  /// </summary>
  public class UpdateWishListLinesResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishList.
    /// </summary>
    public WishList WishList { get; set; }

    /// <summary>
    /// The updated WishList lines.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public ReadOnlyCollection<WishListLine> UpdatedLines { get; set; }
  }
}
