using Sitecore.Data;
using Sitecore.Data.Items;

namespace Sitecore.Commerce.Products
{
  /// <summary>
  /// An item classification service.
  /// </summary>
  public interface IItemClassificationService
  {
    /// <summary>
    /// Gets whether the item is a product.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns>Whether the item is a product.</returns>
    bool IsProduct(Item item);

    /// <summary>
    /// Gets whether the template is a product template.
    /// </summary>
    /// <param name="templateId">The template ID.</param>
    /// <returns>Whether the template is a product template.</returns>
    bool IsProductTemplate(ID templateId);

    /// <summary>
    /// Gets the product id.
    /// </summary>
    /// <param name="productItem">The product item.</param>
    /// <returns></returns>
    string GetProductId(Item productItem);
  }
}
