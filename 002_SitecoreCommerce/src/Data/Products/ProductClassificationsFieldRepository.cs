/*
 * Turns the classification groups sent with a product into the IDs of their existing
 * classification items, which the base class stores in a product field. Each group item is found
 * from its external ID and name with the group prefix. Each classification is then found from its
 * external ID plus that group item's ID with Prefix, the same keys the classification repositories
 * build. Groups or classifications without items are dropped without notice.
 */
using System.Collections.Generic;

namespace Sitecore.Commerce.Data.Products
{
    using Commerce.Entities.Products;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class ProductClassificationsFieldRepository : ProductFieldRepositoryBase<ClassificationGroup>
    {
        /// <summary>
        /// The group lookup finds items only when this equals the prefix the group repository used
        /// to create them.
        /// </summary>
        private readonly string productClassificationGroupPrefix;

        public ProductClassificationsFieldRepository(string productFieldName, string productPrefix, string productClassificationGroupPrefix)
            : base(productFieldName, productPrefix)
        {
            Assert.ArgumentNotNull(productClassificationGroupPrefix, "productClassificationGroupPrefix");
            this.productClassificationGroupPrefix = productClassificationGroupPrefix;
        }

        protected override IEnumerable<string> GetEntityItemIds(IEnumerable<ClassificationGroup> entityIds)
        {
            List<string> list = new List<string>();
            foreach (ClassificationGroup classificationGroup in entityIds)
            {
                // Groups missing an external ID or a name are skipped, because their key would be
                // incomplete.
                if (!string.IsNullOrEmpty(classificationGroup.ExternalId) && !string.IsNullOrEmpty(classificationGroup.Name))
                {
                    var groupId = IdGenerator.StringToID(classificationGroup.ExternalId + classificationGroup.Name, productClassificationGroupPrefix);
                    var groupItem = Database.GetItem(groupId);
                    if (groupItem != null)
                    {
                        foreach (var classification in classificationGroup.Classifications)
                        {
                            // Mixing in the group item's ID keeps equal classification IDs in
                            // different groups apart.
                            var classificationId = IdGenerator.StringToID(classification.ExternalId + groupItem.ID, Prefix);
                            var classificationItem = Database.GetItem(classificationId);
                            if (classificationItem != null)
                            {
                                // Input order is kept and duplicates are not removed.
                                list.Add(classificationItem.ID.ToString());
                            }
                        }
                    }
                }
            }

            return list;
        }
    }
}
