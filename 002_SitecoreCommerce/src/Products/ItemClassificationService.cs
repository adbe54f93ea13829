/*
 * Tells product items apart in the item database: a product item is made from the catalog's
 * product template, and its ExternalID field holds the product's id in the external system.
 */
namespace Sitecore.Commerce.Products
{
  using Sitecore.Commerce.Categories;
  using Sitecore.Data;
  using Sitecore.Data.Items;

  public class ItemClassificationService : IItemClassificationService
  {
    public bool IsProduct(Item item)
    {
      return item != null && this.IsProductTemplate(item.TemplateID);
    }

    public bool IsProductTemplate(ID templateId)
    {
      return templateId == Templates.ProductTemplateId;
    }

    public string GetProductId(Item productItem)
    {
      return productItem.Fields["ExternalID"].Value;
    }
  }
}
