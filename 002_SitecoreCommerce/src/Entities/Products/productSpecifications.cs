/*
 * Bundles Specification entries, each a group, key and value, under a group name; ProductType uses
 * one of these for its DefaultValues. RemoveAllProperties passes the list on after the inherited
 * cleanup.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines product specifications.
  /// </summary>
  [Serializable]
  public class ProductSpecifications : ProductEntity
  {
    /// <summary>
    /// The specifications.
    /// </summary>
    private List<Specification> specifications = new List<Specification>();

    /// <summary>
    /// Gets or sets the specifications.
    /// </summary>
    /// <value>
    /// The specifications.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<Specification> Specifications 
    {
      get
      {
        return this.specifications;
      }

      set
      {
        // The field starts as an empty list and null is refused, so Specifications is always a
        // list; the argument is stored as given and shared with the caller.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.specifications = value;
      }
    }

    /// <summary>
    /// Gets or sets the name of the group.
    /// </summary>
    /// <value>
    /// The name of the group.
    /// </value>
    public virtual string GroupName { get; set; }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // The list is handed to the collection helper after the base cleanup, never as null.
      this.RemoveCollectionProperties(this.Specifications);
    }
  }
}
