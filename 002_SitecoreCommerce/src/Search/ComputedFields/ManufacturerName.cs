/*
 * Indexes a product item's manufacturer field through the base class's IdsToNameList. Returns null
 * for items that are not products and for items whose manufacturer field is empty or whitespace.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
  using Sitecore.Commerce.Products;
  using Sitecore.ContentSearch;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;

  public class ManufacturerName : BaseComputedField
  {
    private const string ManufacturerFieldName = "manufacturer";

    public override object ComputeValue(IIndexable itemToIndex)
    {
      Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

      Item item = itemToIndex as SitecoreIndexableItem;

      var service = (IItemClassificationService)Sitecore.Configuration.Factory.CreateObject("itemClassificationService", true);

      // The product check comes first, so only product items have their manufacturer field read.
      if (!service.IsProduct(item) || string.IsNullOrWhiteSpace(item.Fields[ManufacturerFieldName].Value))
      {
        return null;
      }

      return IdsToNameList(item, ManufacturerFieldName);
    }
    
  }
}
