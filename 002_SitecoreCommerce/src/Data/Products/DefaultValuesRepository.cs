/*
 * Keeps a product type's default specification values as one item under the type's item: its
 * group name, and one field per specification key holding that specification's value.
 */
namespace Sitecore.Commerce.Data.Products
{
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Data.Items;

  public class DefaultValuesRepository : ArtifactRepository<ProductSpecifications>
  {
    protected override string GetEntityKey(Item root, ProductSpecifications entity)
    {
      return root.ID.ToString();
    }

    protected override string GetEntityItemName(Item root, ProductSpecifications entity)
    {
      return "Default Values";
    }

    protected override void UpdateEntityItem(Item entityItem, ProductSpecifications entity)
    {
      using (new EditContext(entityItem))
      {
        entityItem[FieldNames.Group] = entity.GroupName;
        foreach (var specification in entity.Specifications)
        {
          entityItem[specification.Key] = specification.Value;
        }
      }

      entity.SitecoreItemId = entityItem.ID.ToGuid();
    }
  }
}
