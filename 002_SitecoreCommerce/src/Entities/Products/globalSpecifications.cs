/*
 * Wraps a list of GlobalSpecification definitions as one entity, so a Classification or a
 * ProductType can point to a single specification set. RemoveAllProperties passes the list on
 * after the inherited cleanup.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines global specifications.
  /// </summary>
  [Serializable]
  public class GlobalSpecifications : ProductEntity
  {
    /// <summary>
    /// The global specifications.
    /// </summary>
    private List<GlobalSpecification> specifications = new List<GlobalSpecification>();

    /// <summary>
    /// Gets or sets the global specifications.
    /// </summary>
    /// <value>
    /// The global specifications.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public virtual List<GlobalSpecification> Specifications 
    {
      get
      {
        return this.specifications;
      }

      set
      {
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.specifications = value;
      }
    }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Specifications is never null, since it starts empty and its setter refuses null, so the
      // helper always gets a list, possibly with no entries.
      this.RemoveCollectionProperties(this.Specifications);
    }
  }
}
