/*
 * One wish list line: a quantity, the CartProduct it refers to and a Total for the line.
 */
namespace Sitecore.Commerce.Entities.WishLists
{
  using System;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Entities.Prices;

  /// <summary>
  /// Defines a wish list line.
  /// </summary>
  [Serializable]
  public class WishListLine : MappedEntity
  {
    /// <summary>
    /// Gets or sets the quantity.
    /// </summary>
    /// <value>
    /// The quantity.
    /// </value>
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the product.
    /// </summary>
    /// <value>
    /// The product.
    /// </value>
    public CartProduct Product { get; set; }
    
    /// <summary>
    /// Gets or sets the total of the line.
    /// </summary>
    /// <value>
    /// The total.
    /// </value>
    public Total Total { get; set; }

    /// <summary>
    /// Removes all properties
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Product has no default and may be null; it goes to the static single-entity helper after
      // the inherited cleanup.
      RemoveAllPropertiesFromEntity(this.Product);
    }
  }
}
