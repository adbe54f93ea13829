/*
 * Groups classifications under a name and description; a Product carries a list of these groups,
 * and each group holds its Classification entries.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a classification group.
  /// </summary>
  [Serializable]
  public class ClassificationGroup : ProductEntity
  {
    /// <summary>
    /// The classifications.
    /// </summary>
    private List<Classification> classifications = new List<Classification>();

    /// <summary>
    /// Gets or sets the name of the classification group.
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

    /// <summary>
    /// Gets or sets the classifications.
    /// </summary>
    /// <value>
    /// The classifications.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public virtual List<Classification> Classifications 
    {
      get
      {
        return this.classifications;
      }

      set
      {
        // Classifications starts as an empty list and null is refused, so the getter never yields
        // null; the list passed in is kept as it is and shared with the caller. No
        // RemoveAllProperties override exists in this class, so only the inherited cleanup runs
        // for a group.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.classifications = value;
      }
    }
  }
}
