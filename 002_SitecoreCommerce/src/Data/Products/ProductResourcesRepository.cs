/*
 * Keeps a product's resources as items in its Resources folder: the external ID, type, URI and
 * the media item (as the mediaid of the Resource field), with the resource name as display name.
 * A resource's item ID comes from the product's and the resource's external IDs; resources no
 * longer sent are deleted.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System.Globalization;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.SecurityModel;

  public class ProductResourcesRepository : ProductItemRepositoryBase<ProductResource>
  {
    public ProductResourcesRepository(string productFolderName, string productPrefix, string productEntityTemplateId)
      : base(productFolderName, productPrefix, productEntityTemplateId)
    {
    }

    protected override Item CreateOrUpdateEntity(string externalProductId, ProductResource entity, Item productEntityFolderItem, Item productEntityTemplateItem, Item entityTypeRootItem)
    {
      if (string.IsNullOrEmpty(entity.ExternalId))
      {
        return null;
      }

      var itemId = this.IdGenerator.StringToID(string.Format(CultureInfo.InvariantCulture, "{0}_{1}", externalProductId, entity.ExternalId), this.Prefix);
      var resourceItem = this.Database.GetItem(itemId)
        ?? ItemManager.CreateItem(ItemUtil.ProposeValidItemName(entity.Name ?? entity.ExternalId), productEntityFolderItem, productEntityTemplateItem.ID, itemId, SecurityCheck.Disable);
      using (new EditContext(resourceItem))
      {
        resourceItem[FieldNames.ExternalId] = entity.ExternalId;
        resourceItem[FieldNames.Type] = entity.Type;
        resourceItem[FieldNames.Uri] = entity.Uri;
        resourceItem[FieldNames.Resource] = string.Format(CultureInfo.InvariantCulture, "<image mediaid=\"{0}\" />", entity.MediaItemId.ToString("B").ToUpperInvariant());
        resourceItem.Appearance.DisplayName = entity.Name;
      }

      return resourceItem;
    }

    protected override Item GetTypesRootItem()
    {
      return null;
    }
  }
}
