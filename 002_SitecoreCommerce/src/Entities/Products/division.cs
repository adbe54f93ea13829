/*
 * Describes a division that holds further divisions in its SubDivisions list, so divisions form a
 * tree of any depth; a Product keeps its own list of these.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a division.
  /// </summary>
  [Serializable]
  public class Division : ProductEntity
  {
    /// <summary>
    /// The sub divisions.
    /// </summary>
    private List<Division> subDivisions = new List<Division>();

    /// <summary>
    /// Gets or sets the name of the division.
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
    /// Gets or sets the sub divisions.
    /// </summary>
    /// <value>
    /// The sub divisions.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public virtual List<Division> SubDivisions 
    {
      get
      {
        return this.subDivisions;
      }

      set
      {
        // The list starts empty and Sitecore's Assert refuses null here, so readers can iterate
        // SubDivisions without a null check; the assigned list is stored by reference, not copied.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.subDivisions = value;
      }
    }
  }
}
