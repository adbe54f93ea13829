/*
 * Base of the repositories that keep a product's related entities as items in a folder under the
 * product item (the product item's ID comes from the external product ID and ProductPrefix). The
 * folder is made from the product entity template when missing; each entity's item is created or
 * updated by the subclass, which may skip an entity, and then the subclass handles the folder's
 * items that no saved entity has.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.Diagnostics;
  using Sitecore.SecurityModel;

  public abstract class ProductItemRepositoryBase<TEntity> : EntityRepository<TEntity>, IProductRelatedEntityRepository<TEntity>
  {
    protected ProductItemRepositoryBase(string productFolderName, string productPrefix, string productEntityTemplateId)
    {
      Assert.ArgumentNotNullOrEmpty(productFolderName, "productFolderName");
      Assert.ArgumentNotNull(productPrefix, "productPrefix");
      Assert.ArgumentNotNullOrEmpty(productEntityTemplateId, "productEntityTemplateId");
      this.ProductFolderName = productFolderName;
      this.ProductPrefix = productPrefix;
      this.ProductEntityTemplateId = productEntityTemplateId;
    }

    protected string ProductFolderName { get; set; }

    protected string ProductPrefix { get; set; }

    protected string ProductEntityTemplateId { get; set; }

    public void SaveProductEntities(string externalProductId, IEnumerable<TEntity> entities)
    {
      Assert.ArgumentNotNull(externalProductId, "externalProductId");
      Assert.ArgumentNotNull(entities, "entities");
      using (new SecurityDisabler())
      {
        var productItem = this.Database.GetItem(this.IdGenerator.StringToID(externalProductId, this.ProductPrefix));
        if (productItem == null)
        {
          return;
        }

        var productEntityTemplateItem = this.Database.GetItem(this.ProductEntityTemplateId);
        var templateId = productEntityTemplateItem == null ? ID.Parse(this.ProductEntityTemplateId) : productEntityTemplateItem.ID;
        var folderItem = productItem.Children[this.ProductFolderName]
          ?? ItemManager.CreateItem(this.ProductFolderName, productItem, templateId, ID.NewID, SecurityCheck.Disable);
        var entityTypeRootItem = this.GetTypesRootItem();
        var entityItems = entities
          .Select(entity => this.CreateOrUpdateEntity(externalProductId, entity, folderItem, productEntityTemplateItem, entityTypeRootItem))
          .Where(item => item != null)
          .ToList();
        this.DeleteObsoleteEntityItems(entityItems, folderItem);
      }
    }

    protected abstract Item CreateOrUpdateEntity(string externalProductId, TEntity entity, Item productEntityFolderItem, Item productEntityTemplateItem, Item entityTypeRootItem);

    protected abstract Item GetTypesRootItem();

    protected virtual void DeleteObsoleteEntityItems(IEnumerable<Item> entityItems, Item productEntityFolderItem)
    {
      foreach (var obsolete in productEntityFolderItem.Children.Where(child => entityItems.All(entityItem => entityItem.ID != child.ID)).ToList())
      {
        obsolete.Delete();
      }
    }
  }
}
