namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a specification
  /// </summary>
  [Serializable]
  public class Specification : ProductEntity
  {
    /// <summary>
    /// Gets or sets the group.
    /// </summary>
    /// <value>
    /// The group.
    /// </value>
    public virtual string Group { get; set; }

    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>
    /// The key.
    /// </value>
    public virtual string Key { get; set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>
    /// The value.
    /// </value>
    public virtual string Value { get; set; }
  }
}
