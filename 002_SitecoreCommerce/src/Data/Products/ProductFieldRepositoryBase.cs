/*
 * Base for repositories that write a pipe-separated list of item IDs into one field of a product
 * item. SaveProductEntities asks the subclass to turn entities into item IDs. UpdateField then
 * finds the product item from its external ID and ProductPrefix and overwrites the field. Both
 * steps run with security checks off.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sitecore.Commerce.Data.Products
{
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;
    using Sitecore.SecurityModel;

    public abstract class ProductFieldRepositoryBase<TEntity> : EntityRepository<TEntity>, IProductRelatedEntityRepository<TEntity>
    {
        private string _productFieldName;
        private string _productPrefix;

        protected ProductFieldRepositoryBase(string productFieldName, string productPrefix)
        {
            Assert.ArgumentNotNull(productFieldName, "productFieldName");
            Assert.ArgumentNotNull(productPrefix, "productPrefix");
            this.ProductFieldName = productFieldName;
            this.ProductPrefix = productPrefix;
        }

        protected string ProductFieldName
        {
            get
            {
                return this._productFieldName;
            }
            set
            {
                this._productFieldName = value;
            }
        }

        protected string ProductPrefix
        {
            get
            {
                return this._productPrefix;
            }
            set
            {
                this._productPrefix = value;
            }
        }

        /// <summary>
        /// An empty entity list clears the field, and a product without an item is left alone.
        /// </summary>
        public void SaveProductEntities(string externalProductId, IEnumerable<TEntity> entities)
        {
            Assert.ArgumentNotNull(externalProductId, "externalProductId");
            Assert.ArgumentNotNull(entities, "entities");

            using (new SecurityDisabler())
            {
                var ids = GetEntityItemIds(entities);
                UpdateField(externalProductId, ids);
            }
        }

        protected virtual Item GetProductItemByExternalId(string externalProductId)
        {
            // The product item ID comes only from the external ID and ProductPrefix, so the same
            // product always resolves to the same item.
            var itemId = IdGenerator.StringToID(externalProductId, this.ProductPrefix);
            return Database.GetItem(itemId);
        }

        protected abstract IEnumerable<string> GetEntityItemIds(IEnumerable<TEntity> entityIds);

        protected virtual void UpdateField(string externalProductId, IEnumerable<string> entityIds)
        {
            var productItem = GetProductItemByExternalId(externalProductId);
            if (productItem == null)
            {
                return;
            }

            using (new EditContext(productItem))
            {
                // Overwrites rather than merges: for example, IDs a and b give "a|b". Order and
                // duplicates come from GetEntityItemIds.
                productItem.Fields[ProductFieldName].Value = string.Join("|", entityIds.ToArray());
            }
        }
    }
}
