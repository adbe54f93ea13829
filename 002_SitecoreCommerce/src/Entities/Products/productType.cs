/*
 * Describes a product type: name, description, the parent type's id as a string, the specification
 * definitions of the type and a set of default specification values. The parent is held only as an
 * id, not as an object, so nothing here walks the type hierarchy. RemoveAllProperties reaches both
 * nested objects after the inherited cleanup.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a product type.
  /// </summary>
  [Serializable]
  public class ProductType : ProductEntity
  {
    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public virtual string Name { get; set; }

    /// <summary>
    /// Gets or sets the product type id.
    /// </summary>
    /// <value>
    /// The product type id.
    /// </value>
    [Obsolete("Use ExternalId instead.")]
    public virtual string ProductTypeId { get; set; }

    /// <summary>
    /// Gets or sets the parent product type id.
    /// </summary>
    /// <value>
    /// The parent product type id.
    /// </value>
    public virtual string ParentProductTypeId { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public virtual string Description { get; set; }

    /// <summary>
    /// Gets or sets the specifications.
    /// </summary>
    /// <value>
    /// The specifications.
    /// </value>
    public virtual GlobalSpecifications Specifications { get; set; }

    /// <summary>
    /// Gets or sets the default values of the product specifications.
    /// </summary>
    /// <value>
    /// The product specifications.
    /// </value>
    public virtual ProductSpecifications DefaultValues { get; set; }
    
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Specifications and DefaultValues have no defaults and may be null; each goes to the static
      // single-entity helper, the definitions first and the default values second.
      RemoveAllPropertiesFromEntity(this.Specifications);
      RemoveAllPropertiesFromEntity(this.DefaultValues);
    }
  }
}
