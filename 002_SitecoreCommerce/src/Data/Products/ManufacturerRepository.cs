/*
 * Keeps manufacturers as items under the repository root, with their external ID, name,
 * description, web site and product URL macro; the item is named after the manufacturer.
 */
namespace Sitecore.Commerce.Data.Products
{
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;

  public class ManufacturerRepository : ArtifactRepository<Manufacturer>
  {
    /// <summary>
    /// Null for a manufacturer with no name; otherwise a valid item name made from its name.
    /// </summary>
    protected override string GetEntityItemName(Item root, Manufacturer entity)
    {
      return string.IsNullOrEmpty(entity.Name) ? null : ItemUtil.ProposeValidItemName(entity.Name);
    }

    /// <summary>
    /// Reads back, after the base call, the five fields that UpdateEntityItem writes, so a saved
    /// manufacturer round-trips through its item.
    /// </summary>
    protected override void PopulateEntity(Item entityItem, Manufacturer entity)
    {
      base.PopulateEntity(entityItem, entity);
      entity.ExternalId = entityItem[FieldNames.ExternalId];
      entity.Name = entityItem[FieldNames.Name];
      entity.Description = entityItem[FieldNames.Description];
      entity.WebSiteUrl = entityItem[FieldNames.WebSiteUrl];
      entity.ProductUrlMacro = entityItem[FieldNames.ProductUrlMacro];
    }

    protected override void UpdateEntityItem(Item entityItem, Manufacturer entity)
    {
      // The item name and all five fields are written in one edit. Because the item is renamed on
      // every save, a renamed manufacturer's item follows its new name.
      using (new EditContext(entityItem))
      {
        entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
        entityItem[FieldNames.ExternalId] = entity.ExternalId;
        entityItem[FieldNames.Name] = entity.Name;
        entityItem[FieldNames.Description] = entity.Description;
        entityItem[FieldNames.WebSiteUrl] = entity.WebSiteUrl;
        entityItem[FieldNames.ProductUrlMacro] = entity.ProductUrlMacro;
      }

      // Set after the edit so that the caller's entity carries the ID of the item it was saved to.
      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
