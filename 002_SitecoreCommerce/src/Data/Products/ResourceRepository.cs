/*
 * Keeps resources as items under the repository root, with their external ID, name, resource type,
 * MIME type and content (base64); the item is named after the resource.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;

  public class ResourceRepository : ArtifactRepository<Resource>
  {
    protected override string GetEntityItemName(Item root, Resource entity)
    {
      // Null when the resource has no name; otherwise a valid item name made from its name.
      return string.IsNullOrEmpty(entity.Name) ? null : ItemUtil.ProposeValidItemName(entity.Name);
    }

    protected override void PopulateEntity(Item entityItem, Resource entity)
    {
      base.PopulateEntity(entityItem, entity);
      entity.ExternalId = entityItem[FieldNames.ExternalId];
      entity.Name = entityItem[FieldNames.Name];
      entity.ResourceType = entityItem[FieldNames.Type];
      entity.MimeType = entityItem["MimeType"];
      // The content field holds base64 text. An empty field decodes to a zero-length array.
      entity.BinaryData = Convert.FromBase64String(entityItem[FieldNames.Resource]);
    }

    protected override void UpdateEntityItem(Item entityItem, Resource entity)
    {
      using (new EditContext(entityItem))
      {
        entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
        entityItem[FieldNames.ExternalId] = entity.ExternalId;
        entityItem[FieldNames.Name] = entity.Name;
        entityItem[FieldNames.Type] = entity.ResourceType;
        entityItem["MimeType"] = entity.MimeType;
        // Null content is stored as an empty string, so PopulateEntity reads it back as a
        // zero-length array rather than null. For example, the bytes 1, 2, 3 are stored as "AQID".
        entityItem[FieldNames.Resource] = entity.BinaryData == null ? string.Empty : Convert.ToBase64String(entity.BinaryData);
      }

      // Set after the edit so that the caller's entity carries the ID of the item it was saved to.
      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
