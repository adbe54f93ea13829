/*
 * Supplies the orderable locations index value for product items from the cached stock-status
 * result of the base class, which the sibling stock fields share.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
    using System.Linq;

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.ContentSearch;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class OrderableLocations : BaseInventoryComputedField
    {
        public override object ComputeValue(IIndexable itemToIndex)
        {
            Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

            Item item = itemToIndex as SitecoreIndexableItem;

            // Items that are not products get null without running the pipeline.
            if (!this.ShouldProcessItem(item))
            {
                return null;
            }

            var result = this.RunPipeline(item);

            // No result, no stock list or an empty list means no value is indexed.
            if (result == null || result.IndexStockInformation == null || result.IndexStockInformation.Count() == 0)
            {
                return null;
            }

            // Only the first entry matters, since the request built by the base class carries one
            // product.
            var inStockInformation = result.IndexStockInformation
                .First();

            return inStockInformation.OrderableLocations;
        }
    }
}
