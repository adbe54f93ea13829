using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Inventory;

namespace Sitecore.Commerce.Multishop
{
  /// <summary>
  /// The inventory product builder interface.
  /// </summary>
  public interface IInventoryProductBuilder
  {
    /// <summary>
    /// Gets or sets the commerce entity factory.
    /// </summary>
    /// <value>
    /// The commerce entity factory.
    /// </value>
    IEntityFactory EntityFactory { get; set; }

    /// <summary>
    /// Gets or sets the commerce context.
    /// </summary>
    /// <value>
    /// The commerce context.
    /// </value>
    CommerceContextBase CommerceContext { get; set; }

    /// <summary>
    /// Creates the inventory product by specified ID.
    /// </summary>
    /// <param name="productId">The product ID.</param>
    /// <returns>The inventory product.</returns>
    InventoryProduct CreateInventoryProduct(string productId);

    /// <summary>
    /// Determines whether two products are referencing the same product definition. Inventory product is a unique pair of "ProductId" and "VariantId",
    /// and doesn't what display name or the list price is.
    /// </summary>
    /// <param name="firstInventoryProduct">First product.</param>
    /// <param name="secondInventoryProduct">Second product.</param>
    /// <returns>
    /// true/false.
    /// </returns>
    bool AreProductsEqual(InventoryProduct firstInventoryProduct, InventoryProduct secondInventoryProduct);

    /// <summary>
    /// Gets the hash code for inventory product.
    /// </summary>
    /// <param name="obj">Product instance.</param>
    /// <returns>The hash code.</returns>
    int GetProductHashCode(InventoryProduct obj);

    /// <summary>
    /// Converts inventory product to a string. 
    /// </summary>
    /// <param name="product">The product.</param>
    /// <returns>The string representation of the product.</returns>
    string ProductToString(InventoryProduct product);
  }
}
