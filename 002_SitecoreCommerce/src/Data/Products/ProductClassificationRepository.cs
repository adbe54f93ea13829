/*
 * Keeps classifications as a tree of items under a classification group item and attaches global
 * specifications to them. A classification's item ID comes from its external ID joined with the ID
 * of the group root it is saved under, so the same external ID under two groups gives two items.
 * Save and SaveSpecifications rebuild these IDs from external keys, and GetEntities reads the tree
 * back by walking matching children recursively. Parents are looked up with the same key form, so
 * a parent must be saved before its children for them to nest under it.
 */
namespace Sitecore.Commerce.Data.Products
{
    using System.Collections.Generic;
    using System.Linq;
    using Commerce.Entities.Products;
    using Sitecore.Data.Items;
    using Sitecore.Data;
    using Sitecore.Diagnostics;
    using Sitecore.SecurityModel;

    public class ProductClassificationRepository : ArtifactRepository<Classification>
    {
        /// <summary>
        /// Receives specifications that are written beneath a classification item once
        /// SaveSpecifications has found that item.
        /// </summary>
        private readonly ArtifactRepository<GlobalSpecifications> globalSpecificationsRepository;

        public ProductClassificationRepository(ArtifactRepository<GlobalSpecifications> globalSpecificationsRepository)
        {
            Assert.ArgumentNotNull(globalSpecificationsRepository, "globalSpecificationsRepository");
            this.globalSpecificationsRepository = globalSpecificationsRepository;
        }

        /// <summary>
        /// Prefix used to rebuild a group's item ID from its external ID and name;
        /// SaveSpecifications asserts that it is set.
        /// </summary>
        public string ProductClassificationGroupPrefix { get; set; }

        /// <summary>
        /// Prefix for classification item IDs; Save and SaveSpecifications assert that it is set
        /// before any ID is derived.
        /// </summary>
        public string ProductClassificationPrefix { get; set; }


        public virtual Classification Save(Classification classification, string productClassificationRepositoryItemId)
        {
            Assert.ArgumentNotNull(classification, "classification");
            Assert.ArgumentNotNull(productClassificationRepositoryItemId, "productClassificationRepositoryItemId");
            // The root is the group item the classification is stored under. When that item is
            // missing, the classification comes back unsaved and the prefix is never checked.
            var root = Database.GetItem(new ID(productClassificationRepositoryItemId));
            if (root == null)
            {
                return classification;
            }

            Assert.IsNotNullOrEmpty(ProductClassificationPrefix, "ProductClassificationPrefix must be specified");
            using (new CacheWriteDisabler())
            {
                using (new SecurityDisabler())
                {
                    // Classifications without an external ID are skipped, because their key would
                    // be only the root ID, which every such classification would share.
                    if (!string.IsNullOrEmpty(classification.ExternalId))
                    {
                        Save(root, classification);
                    }
                }
            }
            return classification;
        }

        public virtual GlobalSpecifications SaveSpecifications(string classificationGroupName, string classificationGroupId, string classificationId, GlobalSpecifications specifications)
        {
            Assert.ArgumentNotNull(classificationGroupName, "classificationGroupName");
            Assert.ArgumentNotNull(classificationGroupId, "classificationGroupId");
            Assert.ArgumentNotNull(classificationId, "classificationId");
            Assert.ArgumentNotNull(specifications, "specifications");
            Assert.IsNotNullOrEmpty(ProductClassificationGroupPrefix, "ProductClassificationGroupPrefix must be specified");
            // The group ID is rebuilt from external ID plus name, the key
            // ProductClassificationGroupRepository uses. The classification ID is then built from
            // classification ID plus that group ID, which matches GetEntityKey when the group item
            // was the save root.
            var groupId = IdGenerator.StringToID(classificationGroupId + classificationGroupName, ProductClassificationGroupPrefix);
            Assert.IsNotNullOrEmpty(ProductClassificationPrefix, "ProductClassificationPrefix must be specified");
            var classificationPrefixId = IdGenerator.StringToID(classificationId + groupId, ProductClassificationPrefix);

            using (new CacheWriteDisabler())
            {
                using (new SecurityDisabler())
                {
                    var categoryItem = Database.GetItem(classificationPrefixId);
                    // Nothing is written when the classification has no item yet; the
                    // specifications are returned either way.
                    if (categoryItem != null)
                    {
                        this.globalSpecificationsRepository.Save(categoryItem, specifications);
                    }
                }
            }
            return specifications;
        }

        public virtual IEnumerable<Classification> GetEntities(string productClassificationRepositoryItemId)
        {
            Assert.ArgumentNotNullOrEmpty(productClassificationRepositoryItemId, "productClassificationRepositoryItemId");
            var item = Database.GetItem(productClassificationRepositoryItemId);

            if (item == null)
            {
                // A missing root gives an empty sequence rather than null.
                return Enumerable.Empty<Classification>().AsQueryable();
            }

            return GetEntities(item);
        }

        protected override IEnumerable<Item> GetEntityItems(Item root)
        {
            // Only children with the configured template count, and only their subtrees are
            // searched, so a classification below an item of another template is not returned.
            // Direct children come first in the result, followed by their descendants.
            var initialItems = root.Children.Where(child => child.TemplateID == ID.Parse(Template));

            return initialItems.Concat(initialItems.SelectMany(GetEntityItems));
        }

        protected override ID GetEntityItemId(Item root, string entityKey)
        {
            // An empty key yields a null ID instead of one derived from an empty string.
            if (string.IsNullOrEmpty(entityKey))
            {
                return null;
            }
            return IdGenerator.StringToID(entityKey, ProductClassificationPrefix);
        }
                
        protected override string GetEntityKey(Item root, Classification entity)
        {
            // For example, external ID "C7" saved under a group root gives "C7" followed by the
            // text of the group item's ID.
            return entity.ExternalId + root.ID;
        }

        protected override string GetEntityItemName(Item root, Classification entity)
        {
            if (string.IsNullOrEmpty(entity.Name))
            {
                return null;
            }

            return ItemUtil.ProposeValidItemName(entity.Name);
        }

        protected override Item GetEntityItemImmediateRoot(Item root, Classification entity)
        {
            Item parent = null;
            // Looks up the parent with the same key form as GetEntityKey. If the parent has no
            // item yet, the classification goes directly under the root instead.
            if (!string.IsNullOrEmpty(entity.ExternalParentId))
            {
                parent =
                    Database.GetItem(
                        IdGenerator.StringToID(entity.ExternalParentId + root.ID, ProductClassificationPrefix));
            }
            return parent ?? root;
        }

        protected override void PopulateEntity(Item entityItem, Classification entity)
        {
            base.PopulateEntity(entityItem, entity);
            entity.Name = entityItem.Fields["Name"].Value;
            entity.ExternalId = entityItem.Fields["ExternalID"].Value;
            entity.Description = entityItem.Fields["Description"].Value;
            // Read back so that a later save nests the item under the same parent.
            entity.ExternalParentId = entityItem.Fields["ExternalParentID"].Value;
        }

        protected override void UpdateEntityItem(Item entityItem, Classification entity)
        {
            using (new EditContext(entityItem))
            {
                // The item name is a valid form of the name, while the display name and the Name
                // field keep it unchanged.
                entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
                entityItem.Fields["ExternalID"].Value = entity.ExternalId;
                entityItem.Fields["ExternalParentID"].Value = entity.ExternalParentId;
                entityItem.Appearance.DisplayName = entity.Name;
                entityItem.Fields["Name"].Value = entity.Name;
                entityItem.Fields["Description"].Value = entity.Description;
            }
            entity.SitecoreItemId = entityItem.ID.ToGuid();
        }
    }
}
