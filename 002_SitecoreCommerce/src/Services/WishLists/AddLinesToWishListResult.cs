namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.ObjectModel;
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a AddLinesToWishListResult.
  /// </summary>
  public class AddLinesToWishListResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the wish list.
    /// </summary>
    /// <value>
    /// The wish list.
    /// </value>
    public WishList WishList { get; set; }

    /// <summary>
    /// Gets or sets the WishList lines.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public ReadOnlyCollection<WishListLine> AddedLines { get; set; }
  }
}
