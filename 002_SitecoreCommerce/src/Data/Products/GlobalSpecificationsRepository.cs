/*
 * Keeps the global specifications that a product type or a classification has as one item under
 * that type's or classification's item, whose Specifications field lists the IDs of the global
 * specification items (their external IDs hashed with SpecificationPrefix).
 */
namespace Sitecore.Commerce.Data.Products
{
  using System.Linq;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;

  public class GlobalSpecificationsRepository : ArtifactRepository<GlobalSpecifications>
  {
    public string SpecificationPrefix { get; set; }

    protected override string GetEntityKey(Item root, GlobalSpecifications entity)
    {
      return root.ID.ToString();
    }

    protected override string GetEntityItemName(Item root, GlobalSpecifications entity)
    {
      return "Specifications";
    }

    protected override void UpdateEntityItem(Item entityItem, GlobalSpecifications entity)
    {
      using (new EditContext(entityItem))
      {
        entityItem["Specifications"] = string.Join("|", entity.Specifications
          .Where(s => !string.IsNullOrEmpty(s.ExternalId))
          .Select(s => this.IdGenerator.StringToID(s.ExternalId, this.SpecificationPrefix).ToString()));
      }

      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
