namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a global specification option.
  /// </summary>
  [Serializable]
  public class GlobalSpecificationOption : ProductEntity
  {
    /// <summary>
    /// Gets or sets the external specification id.
    /// </summary>
    /// <value>
    /// The external specification id.
    /// </value>
    public virtual string ExternalSpecificationId { get; set; }

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public virtual string Description { get; set; }
  }
}
