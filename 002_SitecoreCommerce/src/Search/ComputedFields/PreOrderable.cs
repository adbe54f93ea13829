/*
 * Supplies the pre-orderable flag for product items from the stock-status result of the base
 * class; that result is cached and shared with the location fields.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
    using System.Linq;

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.ContentSearch;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class PreOrderable : BaseInventoryComputedField
    {
        public override object ComputeValue(IIndexable itemToIndex)
        {
            Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

            Item item = itemToIndex as SitecoreIndexableItem;

            // Non-products return null and never reach the pipeline.
            if (!this.ShouldProcessItem(item))
            {
                return null;
            }

            var result = this.RunPipeline(item);

            // With no result or no stock entries the flag is left unindexed rather than set to
            // false.
            if (result == null || result.IndexStockInformation == null || result.IndexStockInformation.Count() == 0)
            {
                return null;
            }

            // The first entry is used, matching the single product in the base request.
            var inStockInformation = result.IndexStockInformation
                .First();

            return inStockInformation.PreOrderable;
        }
    }
}
