/*
 * Maps plain external keys sent with a product to existing item IDs by hashing each key with
 * Prefix and dropping keys that have no item, for the base class to write into the product field.
 */
using System.Collections.Generic;

namespace Sitecore.Commerce.Data.Products
{
    using Sitecore.Data.Items;

    public class ProductFieldRepository : ProductFieldRepositoryBase<string>
    {
        public ProductFieldRepository(string productFieldName, string productPrefix)
            : base(productFieldName, productPrefix)
        {
        }

        protected override IEnumerable<string> GetEntityItemIds(IEnumerable<string> entityIds)
        {
            List<string> list = new List<string>();
            foreach (string str in entityIds)
            {
                var itemId = IdGenerator.StringToID(str, Prefix);
                var categoryItem = Database.GetItem(itemId);
                // Keys with no item are skipped, and input order is preserved.
                if (categoryItem != null)
                {
                    list.Add((categoryItem.ID).ToString());
                }
            }

            return list;
        }
    }
}
