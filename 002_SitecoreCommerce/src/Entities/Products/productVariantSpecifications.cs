/*
 * Holds a list of GlobalSpecification definitions for a product's variant data; a Product refers
 * to one of these through VariantSpecifications and passes it to the single-entity helper in its
 * own cleanup.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines the product variant specifications.
  /// </summary>
  [Serializable]
  public class ProductVariantSpecifications : ProductEntity
  {
    /// <summary>
    /// The specifications.
    /// </summary>
    private List<GlobalSpecification> specifications = new List<GlobalSpecification>();

    /// <summary>
    /// Gets or sets the specifications.
    /// </summary>
    /// <value>
    /// The specifications.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public virtual List<GlobalSpecification> Specifications 
    {
      get
      {
        return this.specifications;
      }

      set
      {
        // Null is refused and the field starts as an empty list, so the getter never returns null;
        // the assigned list is shared, not copied.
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

      // The list goes to the collection helper after the inherited cleanup.
      this.RemoveCollectionProperties(this.Specifications);
    }
  }
}
