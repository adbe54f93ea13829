/*
 * Keeps a product's specification values as items in its Specifications folder: the external ID,
 * key, value and group of each specification, keyed by the ID of the specification it gives a
 * value for. The global, classification and type specifications share that folder, so a save
 * leaves the other kinds' items in place.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.SecurityModel;

  public class ProductSpecificationsRepository : ProductItemRepositoryBase<KeyValuePair<ID, Specification>>
  {
    public ProductSpecificationsRepository(string productFolderName, string productPrefix, string productEntityTemplateId)
      : base(productFolderName, productPrefix, productEntityTemplateId)
    {
    }

    protected override Item CreateOrUpdateEntity(string externalProductId, KeyValuePair<ID, Specification> entity, Item productEntityFolderItem, Item productEntityTemplateItem, Item entityTypeRootItem)
    {
      var specification = entity.Value;
      if (string.IsNullOrEmpty(specification.Key))
      {
        return null;
      }

      var itemId = this.IdGenerator.StringToID(externalProductId + entity.Key, this.Prefix);
      var specificationItem = this.Database.GetItem(itemId)
        ?? ItemManager.CreateItem(ItemUtil.ProposeValidItemName(specification.Key), productEntityFolderItem, productEntityTemplateItem.ID, itemId, SecurityCheck.Disable);
      using (new EditContext(specificationItem))
      {
        specificationItem[FieldNames.ExternalId] = specification.ExternalId;
        specificationItem[FieldNames.Key] = specification.Key;
        specificationItem[FieldNames.Value] = specification.Value;
        specificationItem[FieldNames.Group] = specification.Group;
      }

      return specificationItem;
    }

    protected override Item GetTypesRootItem()
    {
      return null;
    }

    protected override void DeleteObsoleteEntityItems(IEnumerable<Item> entityItems, Item productEntityFolderItem)
    {
    }
  }
}
