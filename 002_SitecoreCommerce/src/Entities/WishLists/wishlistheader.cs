namespace Sitecore.Commerce.Entities.WishLists
{
  using System;

  /// <summary>
  /// Defines a wish list header entity
  /// </summary>
  [Serializable]
  public class WishListHeader : MappedEntity
  {
    /// <summary>
    /// Gets or sets the shop name.
    /// </summary>
    /// <value>
    /// The shop name.
    /// </value>
    public string ShopName { get; set; }

    /// <summary>
    /// Gets or sets the wish list name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the customer id.
    /// </summary>
    /// <value>
    /// The customer id.
    /// </value>
    public string CustomerId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is favorite.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is favorite; otherwise, <c>false</c>.
    /// </value>
    public bool IsFavorite { get; set; }
    
  }
}
