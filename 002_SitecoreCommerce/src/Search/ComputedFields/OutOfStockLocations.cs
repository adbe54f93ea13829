/*
 * Supplies the out-of-stock locations index value for product items, reading the stock-status
 * result that the base class caches per item ID for one second.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
    using System.Linq;

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.ContentSearch;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class OutOfStockLocations : BaseInventoryComputedField
    {
        public override object ComputeValue(IIndexable itemToIndex)
        {
            Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

            Item item = itemToIndex as SitecoreIndexableItem;

            // Items that are not products are skipped before any pipeline or cache lookup.
            if (!this.ShouldProcessItem(item))
            {
                return null;
            }

            var result = this.RunPipeline(item);

            // A null result or an empty or missing stock list gives a null field value.
            if (result == null || result.IndexStockInformation == null || result.IndexStockInformation.Count() == 0)
            {
                return null;
            }

            // Takes the first entry; a one-product request should yield just one.
            var inStockInformation = result.IndexStockInformation
                .First();

            return inStockInformation.OutOfStockLocations;
        }
    }
}
