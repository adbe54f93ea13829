/*
 * Abstract holder for the current product id and inventory location. Both getters throw
 * NotImplementedException, so any context in use must be a subclass that overrides the values it
 * needs.
 */
namespace Sitecore.Commerce.Multishop
{
  using System;

  /// <summary>
  /// Defines the Commerce context.
  /// </summary>
  public abstract class CommerceContextBase
  {
    /// <summary>
    /// Gets an ID of a product.
    /// </summary>
    /// <value>
    /// The ID of the product.
    /// </value>
    public virtual string ProductId
    {
      get { throw new NotImplementedException(); }
    }
    
    /// <summary>
    /// Gets a value which indicates the inventory location to retrieve the inventory for.
    /// </summary>
    /// <value>
    /// The inventory location.
    /// </value>
    public virtual string InventoryLocation
    {
      get { throw new NotImplementedException(); }
    }
  }
}
