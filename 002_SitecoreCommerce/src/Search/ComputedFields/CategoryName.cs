/*
 * Indexes a product item's category field through the base class's IdsToNameList. Returns null for
 * items that are not products and for items whose category field is blank or whitespace.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
  using Sitecore.Commerce.Products;
  using Sitecore.ContentSearch;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;

  public class CategoryName : BaseComputedField
  {
    private const string CategoryFieldName = "productclasses";

    public override object ComputeValue(IIndexable itemToIndex)
    {
      Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

      Item item = itemToIndex as SitecoreIndexableItem;

      var service = (IItemClassificationService)Sitecore.Configuration.Factory.CreateObject("itemClassificationService", true);

      // The product check runs first, so only product items have their category field read.
      if (!service.IsProduct(item) || string.IsNullOrWhiteSpace(item.Fields[CategoryFieldName].Value))
      {
        return null;
      }

      return IdsToNameList(item, CategoryFieldName);
    }
  }
}
