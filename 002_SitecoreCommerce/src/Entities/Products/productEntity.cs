namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a base product entity.
  /// </summary>
  [Serializable]
  public abstract class ProductEntity : MappedEntity
  {
    /// <summary>
    /// Gets or sets the Sitecore item ID.
    /// </summary>
    /// <value>
    /// The Sitecore item ID.
    /// </value>
    public virtual Guid SitecoreItemId { get; set; }

    /// <summary>
    /// Gets or sets the created date.
    /// </summary>
    /// <value>
    /// The created.
    /// </value>
    public virtual DateTime Created { get; set; }

    /// <summary>
    /// Gets or sets the updated date.
    /// </summary>
    /// <value>
    /// The updated.
    /// </value>
    public virtual DateTime Updated { get; set; }
  }
}
