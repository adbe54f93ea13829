/*
 * Supplies the in-stock locations index value for product items, taken from the stock-status
 * result that the base class caches and shares with the other stock fields.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
    using System.Linq;

    using Sitecore.Commerce.Entities.Inventory;
    using Sitecore.Commerce.Services.Inventory;
    using Sitecore.ContentSearch;
    using Sitecore.Data.Items;
    using Sitecore.Diagnostics;

    public class InStockLocations : BaseInventoryComputedField
    {
        public override object ComputeValue(IIndexable itemToIndex)
        {
            Assert.ArgumentNotNull(itemToIndex, "itemToIndex");

            Item item = itemToIndex as SitecoreIndexableItem;

            // Non-products get no value and cause no pipeline run.
            if (!ShouldProcessItem(item))
            {
                return null;
            }

            var result = this.RunPipeline(item);

            // A missing result, a missing stock list or an empty one leaves the field unset.
            if (result == null || result.IndexStockInformation == null || result.IndexStockInformation.Count() == 0)
            {
                return null;
            }

            // Only the first entry is read, because the base request names a single product.
            var inStockInformation = result.IndexStockInformation
                .First();

            return inStockInformation.InStockLocations;
        }

    }
}
