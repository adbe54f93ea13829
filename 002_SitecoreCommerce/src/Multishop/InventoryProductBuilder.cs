/*
 * Creates inventory product entities and supplies equality, hash and string rules for them. The
 * entity factory and the commerce context both come from Sitecore configuration in the constructor
 * and can be replaced through their setters. Equality and hashing both use the product id without
 * regard to case, so any two products that AreProductsEqual treats as equal also share a hash
 * code.
 */
namespace Sitecore.Commerce.Multishop
{
  using System;
  using Configuration;
  using Entities;
  using Entities.Inventory;

  /// <summary>
  /// Defines methods used to get the inventory locations and products.
  /// </summary>
  public class InventoryProductBuilder : IInventoryProductBuilder
  {
    /// <summary>
    /// Creates a new <see cref="InventoryProductBuilder"/>.
    /// </summary>
    public InventoryProductBuilder()
    {
      // The "entityFactory" and "commerceContext" configuration nodes must exist and hold
      // compatible types; a type that does not fit fails with an InvalidCastException here.
      this.EntityFactory = (IEntityFactory)Factory.CreateObject("entityFactory", true);
      this.CommerceContext = (CommerceContextBase)Factory.CreateObject("commerceContext", true);
    }

    /// <summary>
    /// Gets or sets the entity factory.
    /// </summary>
    /// <value>
    /// The entity factory.
    /// </value>
    public IEntityFactory EntityFactory { get; set; }

    /// <summary>
    /// Gets or sets the commerce context.
    /// </summary>
    /// <value>
    /// The commerce context.
    /// </value>
    public CommerceContextBase CommerceContext { get; set; }

    /// <summary>
    /// Creates an inventory product.
    /// </summary>
    /// <param name="productId">The ID of the commerce product.</param>
    /// <returns>The inventory product.</returns>
    public virtual InventoryProduct CreateInventoryProduct(string productId)
    {
      if (string.IsNullOrEmpty(productId))
      {
        // A null or empty id falls back to the context's product id. The base context throws
        // NotImplementedException for that value, so the configured context must be a subclass
        // that overrides it.
        productId = this.CommerceContext.ProductId;
      }

      // The factory builds the entity registered under the name "InventoryProduct"; ProductId is
      // the only value set here.
      var inventoryProduct = this.EntityFactory.Create<InventoryProduct>("InventoryProduct");
      inventoryProduct.ProductId = productId;

      return inventoryProduct;
    }

    /// <summary>
    /// Determines if two inventory products are equal.
    /// </summary>
    /// <remarks>
    /// Comparison is done by comparing the product ID's of the two inventory products.
    /// </remarks>
    /// <param name="x">The first inventory product.</param>
    /// <param name="y">The second inventory product.</param>
    /// <returns>true if the inventory products are equal, otherwise false.</returns>
    public virtual bool AreProductsEqual(InventoryProduct x, InventoryProduct y)
    {
      if (x != null && y != null)
      {
        // For example, the ids "ABC" and "abc" compare equal.
        return string.Equals(x.ProductId, y.ProductId, System.StringComparison.OrdinalIgnoreCase);
      }

      // Two null products are equal, while a null product and a non-null product are not.
      return x == null && y == null;
    }

    /// <summary>
    /// Returns a hash code for the inventory product.
    /// </summary>
    /// <param name="obj">The inventory product.</param>
    /// <returns>The hash code.</returns>
    public virtual int GetProductHashCode(InventoryProduct obj)
    {
      if (obj != null)
      {
        // A null id hashes like an empty string under the same ignore-case comparer, which keeps
        // hashing consistent with AreProductsEqual.
        return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.ProductId ?? string.Empty);
      }

      return 0;
    }

    /// <summary>
    /// Returns a string representation of an inventory product.
    /// </summary>
    /// <param name="product">The inventory product.</param>
    /// <returns>The string representation.</returns>
    public virtual string ProductToString(InventoryProduct product)
    {
      if (product == null)
      {
        return string.Empty;
      }

      // Returns the id itself, or an empty string when the product or its id is null.
      return (product.ProductId ?? string.Empty).ToString();
    }
  }
}
