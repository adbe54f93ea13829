/*
 * Indexes a product item's product type field through the base class's IdsToNameList. Returns null
 * for items that are not products and for items whose product type field is blank or whitespace.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
  using Sitecore.Commerce.Products;
  using Sitecore.ContentSearch;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;

  public class ProductTypeName : BaseComputedField
  {
    private const string ProductTypeFieldName = "producttype";

    public override object ComputeValue(IIndexable itemToIndex)
    {
      Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

      Item item = itemToIndex as SitecoreIndexableItem;

      var service = (IItemClassificationService)Sitecore.Configuration.Factory.CreateObject("itemClassificationService", true);

      // Checks the product status before reading the product type field.
      if (!service.IsProduct(item) || string.IsNullOrWhiteSpace(item.Fields[ProductTypeFieldName].Value))
      {
        return null;
      }

      return IdsToNameList(item, ProductTypeFieldName);
    }
  }
}
