/*
 * Base of the repositories that keep one kind of product entity as items of a template under a
 * repository root item. An entity's item ID comes from its key (its external ID unless a subclass
 * says otherwise) hashed with Prefix, so saving an entity again updates the same item. Save creates
 * the item under the entity's immediate root, or moves an existing one there, and lets the
 * subclass write its fields; an entity without an item name or key is left unsaved. Reading turns
 * each entity item back into an entity made by the entity factory.
 */
namespace Sitecore.Commerce.Data.Products
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Commerce.Entities;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Configuration;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.Data.Managers;
  using Sitecore.SecurityModel;

  public abstract class ArtifactRepository<TEntity> : EntityRepository<TEntity> where TEntity : ProductEntity
  {
    private IEntityFactory entityFactory;

    /// <summary>Gets or sets the ID of the template that the entity items are made from.</summary>
    public string Template { get; set; }

    /// <summary>Gets or sets the path or ID of the repository root item.</summary>
    public string RepositoryPath { get; set; }

    public IEntityFactory EntityFactory
    {
      get { return this.entityFactory ?? (this.entityFactory = (IEntityFactory)Factory.CreateObject("entityFactory", true)); }
      set { this.entityFactory = value; }
    }

    public virtual TEntity Save(TEntity entity)
    {
      return this.Save(this.GetRepositoryRootItem(), entity);
    }

    /// <summary>
    /// Saves the entity; a new entity item goes to the delayed-sync repository beside the
    /// repository root instead of the root when it is not to be moved to the bucket now.
    /// </summary>
    public virtual TEntity Save(TEntity entity, bool moveToBucket)
    {
      var root = this.GetRepositoryRootItem();
      if (!moveToBucket)
      {
        root = DelayedSyncProductRepositoryHelper.GetOrCreateDelayedSyncRepositoryItem(root.Parent, root.TemplateID);
      }

      return this.Save(root, entity);
    }

    public virtual TEntity Save(Item root, TEntity entity)
    {
      var itemName = this.GetEntityItemName(root, entity);
      var itemId = this.GetEntityItemId(root, this.GetEntityKey(root, entity));
      if (string.IsNullOrEmpty(itemName) || itemId == (ID)null)
      {
        return entity;
      }

      using (new SecurityDisabler())
      {
        var immediateRoot = this.GetEntityItemImmediateRoot(root, entity);
        var entityItem = this.Database.GetItem(itemId);
        if (entityItem == null)
        {
          entityItem = ItemManager.CreateItem(itemName, immediateRoot, ID.Parse(this.Template), itemId, SecurityCheck.Disable);
        }
        else
        {
          this.MoveToImmediateRoot(root, immediateRoot, entityItem);
        }

        this.UpdateEntityItem(entityItem, entity);
      }

      return entity;
    }

    public virtual TEntity Get(string externalId)
    {
      var entityItem = this.GetEntityItem(this.GetRepositoryRootItem(), externalId);
      return entityItem == null ? null : this.CreateEntity(entityItem);
    }

    public virtual IEnumerable<TEntity> GetEntities()
    {
      return this.GetEntities(this.GetRepositoryRootItem());
    }

    public virtual IEnumerable<TEntity> GetEntities(Item root)
    {
      if (root == null)
      {
        return Enumerable.Empty<TEntity>();
      }

      return this.GetEntityItems(root).Select(this.CreateEntity).ToList();
    }

    protected virtual Item GetRepositoryRootItem()
    {
      return this.Database.GetItem(this.RepositoryPath);
    }

    protected virtual Item GetEntityItem(Item root, string externalId)
    {
      var itemId = this.GetEntityItemId(root, externalId);
      return itemId == (ID)null ? null : this.Database.GetItem(itemId);
    }

    protected virtual ID GetEntityItemId(Item root, string entityKey)
    {
      return this.IdGenerator.StringToID(entityKey, this.Prefix);
    }

    protected virtual string GetEntityKey(Item root, TEntity entity)
    {
      return entity.ExternalId;
    }

    protected virtual string GetEntityItemName(Item root, TEntity entity)
    {
      return string.IsNullOrEmpty(entity.ExternalId) ? null : ItemUtil.ProposeValidItemName(entity.ExternalId);
    }

    protected virtual Item GetEntityItemImmediateRoot(Item root, TEntity entity)
    {
      return root;
    }

    protected virtual void MoveToImmediateRoot(Item root, Item entityItemImmediateRoot, Item entityItem)
    {
      if (entityItem.Parent == null || entityItem.Parent.ID != entityItemImmediateRoot.ID)
      {
        entityItem.MoveTo(entityItemImmediateRoot);
      }
    }

    protected virtual IEnumerable<Item> GetEntityItems(Item root)
    {
      return root.Children.Where(child => child.TemplateID == ID.Parse(this.Template)).ToList();
    }

    protected virtual void PopulateEntity(Item entityItem, TEntity entity)
    {
      entity.SitecoreItemId = entityItem.ID.ToGuid();
      entity.Created = DateUtil.IsoDateToDateTime(entityItem[FieldIDs.Created]).ToUniversalTime();
      entity.Updated = DateUtil.IsoDateToDateTime(entityItem[FieldIDs.Updated]).ToUniversalTime();
    }

    protected abstract void UpdateEntityItem(Item entityItem, TEntity entity);

    protected virtual bool DeleteItem(Item entityItem)
    {
      entityItem.Delete();
      return true;
    }

    private TEntity CreateEntity(Item entityItem)
    {
      var entity = this.EntityFactory.Create<TEntity>(typeof(TEntity).Name);
      this.PopulateEntity(entityItem, entity);
      return entity;
    }
  }
}
