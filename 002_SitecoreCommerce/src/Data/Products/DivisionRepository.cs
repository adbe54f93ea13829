/*
 * Keeps divisions as items under the repository root, with their external ID, name and
 * description; the item is named after the division.
 */
namespace Sitecore.Commerce.Data.Products
{
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;

  public class DivisionRepository : ArtifactRepository<Division>
  {
    /// <summary>
    /// Returns null when the division has no name; otherwise the name is turned into a valid item
    /// name, so characters that item names may not hold never reach the tree.
    /// </summary>
    protected override string GetEntityItemName(Item root, Division entity)
    {
      return string.IsNullOrEmpty(entity.Name) ? null : ItemUtil.ProposeValidItemName(entity.Name);
    }

    /// <summary>
    /// Fills the entity after the base call has filled its shared values, and reads back the same
    /// three fields that UpdateEntityItem writes, so a saved division round-trips through its item.
    /// </summary>
    protected override void PopulateEntity(Item entityItem, Division entity)
    {
      base.PopulateEntity(entityItem, entity);
      entity.ExternalId = entityItem[FieldNames.ExternalId];
      entity.Name = entityItem[FieldNames.Name];
      entity.Description = entityItem[FieldNames.Description];
    }

    protected override void UpdateEntityItem(Item entityItem, Division entity)
    {
      using (new EditContext(entityItem))
      {
        entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
        entityItem[FieldNames.ExternalId] = entity.ExternalId;
        entityItem[FieldNames.Name] = entity.Name;
        entityItem[FieldNames.Description] = entity.Description;
      }

      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
