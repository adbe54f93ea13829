/*
 * Links a product to a referred product; a RelationType holds lists of these links.
 */
namespace Sitecore.Commerce.Entities.Products
{
  using System;

  /// <summary>
  /// Defines a relation.
  /// </summary>
  [Serializable]
  public class Relation : ProductEntity
  {
    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    /// <value>
    /// The product.
    /// </value>
    public virtual Product Product { get; set; }

    /// <summary>
    /// Gets or sets the referred product.
    /// </summary>
    /// <value>
    /// The referred product.
    /// </value>
    public virtual Product ReferredProduct { get; set; }
    
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Both ends are single objects with no default, so either may be null; each goes to the
      // static single-entity helper after the inherited cleanup.
      RemoveAllPropertiesFromEntity(this.Product);
      RemoveAllPropertiesFromEntity(this.ReferredProduct);
    }
  }
}
