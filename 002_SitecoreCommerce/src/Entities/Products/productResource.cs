namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a product resource.
  /// </summary>
  [Serializable]
  public class ProductResource : ProductEntity
  {
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>
    /// The type.
    /// </value>
    public virtual string Type { get; set; }

    /// <summary>
    /// Gets or sets the URI.
    /// </summary>
    /// <value>
    /// The URI.
    /// </value>
    public virtual string Uri { get; set; }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the media item id
    /// </summary>
    /// <value>
    /// The media item id.
    /// </value>
    public virtual Guid MediaItemId { get; set; }
  }
}
