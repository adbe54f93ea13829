namespace Sitecore.Commerce.Services.WishLists
{
  using System.Collections.ObjectModel;
  using Sitecore.Commerce.Entities.WishLists;

  /// <summary>
  /// Defines a EmailWishListsResult.
  /// </summary>
  public class EmailWishListsResult : WishListResult
  {
    /// <summary>
    /// Gets or sets the WishLists.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required for serialization.")]
    public ReadOnlyCollection<WishList> WishLists { get; set; }
  }
}
