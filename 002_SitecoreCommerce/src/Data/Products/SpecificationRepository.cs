/*
 * Keeps the global specifications as items under the repository root, with their external ID and
 * name, and each option as a child item with its external ID, name and description.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System.Linq;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;

  public class SpecificationRepository : ArtifactRepository<GlobalSpecification>
  {
    protected override string GetEntityItemName(Item root, GlobalSpecification entity)
    {
      // Null for a specification with no name; otherwise a valid item name made from its name.
      return string.IsNullOrEmpty(entity.Name) ? null : ItemUtil.ProposeValidItemName(entity.Name);
    }

    protected override void PopulateEntity(Item entityItem, GlobalSpecification entity)
    {
      base.PopulateEntity(entityItem, entity);
      entity.ExternalId = entityItem[FieldNames.ExternalId];
      entity.Name = entityItem[FieldNames.Name];
      // Every child item becomes an option. ExternalSpecificationId takes the external ID read
      // just above, so that read must stay before this one.
      entity.Options = entityItem.GetChildren().Select(option => new GlobalSpecificationOption
      {
        ExternalId = option[FieldNames.ExternalId],
        ExternalSpecificationId = entity.ExternalId,
        Name = option[FieldNames.Name],
        Description = option[FieldNames.Description],
        SitecoreItemId = option.ID.ToGuid()
      }).ToList();
    }

    protected override void UpdateEntityItem(Item entityItem, GlobalSpecification entity)
    {
      using (new EditContext(entityItem))
      {
        entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
        entityItem[FieldNames.ExternalId] = entity.ExternalId;
        entityItem[FieldNames.Name] = entity.Name;
      }

      // An option with no external ID or no name is skipped. Option items already under this item
      // that are not in entity.Options are left untouched.
      foreach (var option in entity.Options.Where(o => !string.IsNullOrEmpty(o.ExternalId) && !string.IsNullOrEmpty(o.Name)))
      {
        // Hashes the option's external ID joined to the specification item's ID string, with
        // Prefix. The same option external ID under two specifications therefore gets two
        // different items.
        var optionId = this.IdGenerator.StringToID(option.ExternalId + entityItem.ID, this.Prefix);
        // A new option item takes the specification item's own template. An existing option keeps
        // its item name; only its fields are rewritten.
        var optionItem = this.Database.GetItem(optionId) ?? ItemManager.CreateItem(ItemUtil.ProposeValidItemName(option.Name), entityItem, entityItem.TemplateID, optionId, Sitecore.SecurityModel.SecurityCheck.Disable);
        using (new EditContext(optionItem))
        {
          optionItem[FieldNames.ExternalId] = option.ExternalId;
          optionItem[FieldNames.Name] = option.Name;
          optionItem[FieldNames.Description] = option.Description;
        }
      }

      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
