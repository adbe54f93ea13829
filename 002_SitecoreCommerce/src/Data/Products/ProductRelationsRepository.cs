/*
 * Stores each product relation as an item under the product's relation folder, listing the related
 * products' item IDs. A relation is saved only when the relation types root has a child with the
 * same name. Its item ID comes from the product's external ID and the relation name, so saving
 * again updates the same item. Relations left out of a save keep their items but lose their
 * related products.
 */
using System;

namespace Sitecore.Commerce.Data.Products
{
    using System.Globalization;
    using System.Linq;
    using Commerce.Entities.Products;
    using Sitecore.Data;
    using Sitecore.Data.Items;
    using Sitecore.Data.Managers;
    using Sitecore.Diagnostics;
    using Sitecore.SecurityModel;

    public class ProductRelationsRepository : ProductItemRepositoryBase<RelationType>
    {
        private readonly string relationTypesRootItemId;

        public ProductRelationsRepository(string productFolderName, string productPrefix, string productEntityTemplateId, string relationTypesRootItemId)
            : base(productFolderName, productPrefix, productEntityTemplateId)
        {
            Assert.ArgumentNotNullOrEmpty(relationTypesRootItemId, "relationTypesRootItemId");
            this.relationTypesRootItemId = relationTypesRootItemId;
        }

        protected override Item CreateOrUpdateEntity(string externalProductId, RelationType entity, Item productEntityFolderItem, Item productEntityTemplateItem, Item entityTypeRootItem)
        {
            if (entityTypeRootItem == null)
            {
                return null;
            }

            // SingleOrDefault skips the relation when no child matches and throws
            // InvalidOperationException when two children have that exact name.
            var relationTypeItem = entityTypeRootItem.Children.SingleOrDefault(rti => rti.Name == entity.Name);
            if (relationTypeItem == null)
            {
                return null;
            }

            // For example, product "P100" and relation "CrossSell" give the key "P100_CrossSell",
            // which is hashed with Prefix.
            var itemId = IdGenerator.StringToID(string.Format(CultureInfo.InvariantCulture, "{0}_{1}", externalProductId, entity.Name), Prefix);
            // Reuses the item if it exists; otherwise creates it with that exact ID, with security
            // checks off.
            var productRelationItem = Database.GetItem(itemId) ?? ItemManager.CreateItem(entity.Name, productEntityFolderItem, productEntityTemplateItem.ID, itemId, SecurityCheck.Disable);

            using (new EditContext(productRelationItem))
            {
                productRelationItem["Name"] = relationTypeItem.Name;
                productRelationItem["Type"] = relationTypeItem.Name;
                // Related product IDs are derived from external IDs with ProductPrefix without
                // checking that those items exist, and null external IDs are dropped.
                var relatedProductItemIds = entity.Relations
                    .Where(pr => pr.ExternalId != null)
                    .Select(pr => pr.ExternalId)
                    .Select(id => IdGenerator.StringToID(id, ProductPrefix).ToString());
                productRelationItem["RelatedProducts"] = string.Join("|", relatedProductItemIds);
            }

            return productRelationItem;
        }

        protected override Item GetTypesRootItem()
        {
            return Database.GetItem(this.relationTypesRootItemId);
        }

        protected override void DeleteObsoleteEntityItems(System.Collections.Generic.IEnumerable<Item> entityItems, Item productEntityFolderItem)
        {
            // Children whose name matches no saved entity item count as obsolete, so an empty set
            // clears every child.
            var obsoleteRelations = productEntityFolderItem.Children.Where(c => entityItems.All(entityItem => entityItem.Name != c.Name));

            foreach (var obsoleteRelation in obsoleteRelations)
            {
                using (new EditContext(obsoleteRelation))
                {
                    // The relation is cleared rather than deleted, so the item itself remains.
                    obsoleteRelation["RelatedProducts"] = string.Empty;
                }
            }
        }
    }
}
