/*
 * Keeps classification groups as items under a configured root item, moving values between
 * ClassificationGroup entities and the items' Name, ExternalID and Description fields. The item ID
 * for a group comes from its external ID joined with its name, so a group that gets a new name
 * maps to a different item. The overrides below give the ArtifactRepository base the root, the ID,
 * the item name, the read and the write it needs for this entity type.
 */
namespace Sitecore.Commerce.Data.Products
{
    using Commerce.Entities.Products;
    using Sitecore.Data;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class ProductClassificationGroupRepository : ArtifactRepository<ClassificationGroup>
    {
        private readonly string productClassificationGroupRepositoryId;

        /// <summary>
        /// The value is passed to Database.GetItem, which accepts an item path or an ID string; a
        /// null or empty value fails the assertion at construction.
        /// </summary>
        public ProductClassificationGroupRepository(string productClassificationGroupRepositoryId)
        {
            Assert.ArgumentNotNullOrEmpty(productClassificationGroupRepositoryId, "productClassificationGroupRepositoryId");
            this.productClassificationGroupRepositoryId = productClassificationGroupRepositoryId;
        }

        protected override Item GetRepositoryRootItem()
        {
            return Database.GetItem(this.productClassificationGroupRepositoryId);
        }

        protected override ID GetEntityItemId(Item root, string entityKey)
        {
            return IdGenerator.StringToID(entityKey, Prefix);
        }

        /// <summary>
        /// The key is the external ID followed by the name with no separator: for example, "G1" and
        /// "Colors" give "G1Colors", which GetEntityItemId hashes with Prefix.
        /// ProductClassificationsFieldRepository builds the same concatenation when it looks up
        /// groups.
        /// </summary>
        protected override string GetEntityKey(Item root, ClassificationGroup entity)
        {
            return entity.ExternalId + entity.Name;
        }

        protected override string GetEntityItemName(Item root, ClassificationGroup entity)
        {
            // A group with no name yields null instead of a proposed item name.
            if (string.IsNullOrEmpty(entity.Name))
            {
                return null;
            }

            return ItemUtil.ProposeValidItemName(entity.Name);
        }

        protected override void PopulateEntity(Item entityItem, ClassificationGroup entity)
        {
            base.PopulateEntity(entityItem, entity);
            entity.Name = entityItem.Fields["Name"].Value;
            entity.ExternalId = entityItem.Fields["ExternalID"].Value;
            entity.Description = entityItem.Fields["Description"].Value;
        }

        /// <summary>
        /// The item name becomes a valid form of the group name, while the display name and the
        /// Name field keep the name unchanged. The item's GUID is then recorded on the entity.
        /// </summary>
        protected override void UpdateEntityItem(Item entityItem, ClassificationGroup entity)
        {
            using (new EditContext(entityItem))
            {
                entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
                entityItem.Fields["ExternalID"].Value = entity.ExternalId;
                entityItem.Appearance.DisplayName = entity.Name;
                entityItem.Fields["Name"].Value = entity.Name;
                entityItem.Fields["Description"].Value = entity.Description;
                entity.SitecoreItemId = entityItem.ID.ToGuid();
            }

        }
    }
}
