/*
 * Keeps product types as a tree of items and writes their global specifications and default
 * specification values beneath a type's item. Both parent types and the targets of specification
 * saves are found by hashing the external type ID with Prefix alone, with no root ID mixed in.
 * SaveSpecifications and SaveDefaultValues share one lookup pattern and differ only in the
 * repository that receives the data. A parent type must already have an item for a child type to
 * nest under it.
 */
using System.Collections.Generic;

namespace Sitecore.Commerce.Data.Products
{
    using System.Linq;
    using Commerce.Entities.Products;
    using Sitecore.Data;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;
    using Sitecore.SecurityModel;

    public class TypeRepository : ArtifactRepository<ProductType>
    {
        /// <summary>
        /// Receives the specification definitions saved beneath a type item.
        /// </summary>
        private readonly ArtifactRepository<GlobalSpecifications> specificationsRepository;
        /// <summary>
        /// Receives the default specification values saved beneath a type item.
        /// </summary>
        private readonly ArtifactRepository<ProductSpecifications> defaultValuesRepository;

        public TypeRepository(ArtifactRepository<GlobalSpecifications> specificationsRepository, ArtifactRepository<ProductSpecifications> defaultValuesRepository)
        {
            Assert.ArgumentNotNull(specificationsRepository, "specificationsRepository");
            Assert.ArgumentNotNull(defaultValuesRepository, "defaultValuesRepository");
            this.specificationsRepository = specificationsRepository;
            this.defaultValuesRepository = defaultValuesRepository;
        }

        /// <summary>
        /// The field's static type selects the GlobalSpecifications overload of the private helper
        /// below.
        /// </summary>
        public virtual GlobalSpecifications SaveSpecifications(string typeId, GlobalSpecifications specifications)
        {
            return SaveSpecifications(specificationsRepository, typeId, specifications);
        }

        /// <summary>
        /// The ProductSpecifications repository selects the second private overload.
        /// </summary>
        public virtual ProductSpecifications SaveDefaultValues(string typeId, ProductSpecifications defaultValues)
        {
            return SaveSpecifications(defaultValuesRepository, typeId, defaultValues);
        }

        protected override IEnumerable<Item> GetEntityItems(Item root)
        {
            // ToList runs the template filter once for both the direct list and the recursive
            // walk. As with classifications, descendants under children of another template are
            // not visited.
            var initialItems = root.Children.Where(child => child.TemplateID == ID.Parse(Template)).ToList();

            return initialItems.Concat(initialItems.SelectMany(GetEntityItems));
        }

        protected override string GetEntityItemName(Item root, ProductType entity)
        {
            if (string.IsNullOrEmpty(entity.Name))
            {
                return null;
            }

            return ItemUtil.ProposeValidItemName(entity.Name);
        }

        protected override Item GetEntityItemImmediateRoot(Item root, ProductType entity)
        {
            Item parent = null;
            if (!string.IsNullOrEmpty(entity.ParentProductTypeId))
            {
                // If the parent type has no item yet, the type is placed under the root instead of
                // being nested.
                parent = Database.GetItem(IdGenerator.StringToID(entity.ParentProductTypeId, Prefix));
            }
            return parent ?? root;
        }

        protected override void PopulateEntity(Item entityItem, ProductType entity)
        {
            base.PopulateEntity(entityItem, entity);
            entity.Name = entityItem.Fields["Name"].Value;
            entity.ExternalId = entityItem.Fields["ExternalID"].Value;
            entity.Description = entityItem.Fields["Description"].Value;
            // The parent is kept in ExternalParentID, the same field UpdateEntityItem writes, so a
            // re-save nests the type in the same place.
            entity.ParentProductTypeId = entityItem.Fields["ExternalParentID"].Value;
        }

        protected override void UpdateEntityItem(Item entityItem, ProductType entity)
        {
            using (new EditContext(entityItem))
            {
                // The item name is a valid form of the type name, while the Name field and the
                // display name keep it unchanged.
                entityItem.Name = ItemUtil.ProposeValidItemName(entity.Name);
                entityItem.Fields["ExternalID"].Value = entity.ExternalId;
                entityItem.Fields["ExternalParentID"].Value = entity.ParentProductTypeId;
                entityItem.Fields["Description"].Value = entity.Description;
                entityItem.Fields["Name"].Value = entity.Name;
                entityItem.Appearance.DisplayName = entity.Name;
            }
            entity.SitecoreItemId = entityItem.ID.ToGuid();
        }

        private GlobalSpecifications SaveSpecifications(ArtifactRepository<GlobalSpecifications> repository, string typeId, GlobalSpecifications specifications)
        {
            Assert.ArgumentNotNull(specifications, "specifications");
            // An empty type ID returns the input unsaved without touching the database.
            if (string.IsNullOrEmpty(typeId))
            {
                return specifications;
            }

            using (new CacheWriteDisabler())
            {
                using (new SecurityDisabler())
                {
                    // The same type ID gives the same item ID on every call. A type with no item
                    // yet leaves the specifications unsaved.
                    var itemId = IdGenerator.StringToID(typeId, Prefix);
                    var root = Database.GetItem(itemId);
                    if (root == null)
                    {
                        return specifications;
                    }
                    repository.Save(root, specifications);
                }
            }
            return specifications;
        }

        /// <summary>
        /// Repeats the steps of the overload above for ProductSpecifications and the default values
        /// repository.
        /// </summary>
        private ProductSpecifications SaveSpecifications(ArtifactRepository<ProductSpecifications> repository, string typeId, ProductSpecifications specifications)
        {
            Assert.ArgumentNotNull(specifications, "specifications");

            if (string.IsNullOrEmpty(typeId))
            {
                return specifications;
            }

            using (new CacheWriteDisabler())
            {
                using (new SecurityDisabler())
                {
                    var itemId = IdGenerator.StringToID(typeId, Prefix);
                    var root = Database.GetItem(itemId);
                    if (root == null)
                    {
                        return specifications;
                    }
                    repository.Save(root, specifications);
                }
            }
            return specifications;
        }
    }
}
