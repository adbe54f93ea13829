/*
 * Runs a full rebuild of each configured index, one after another in the order listed.
 */
using Sitecore.Commerce.Pipelines;
using Sitecore.ContentSearch;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
    public class RebuildSearchIndexes : SearchIndexProcessor
    {
        public RebuildSearchIndexes()
        {
            this.StatusMessageTemplate = "Rebuilding index \"{0}\".";
        }

        protected override void ManageIndex(ISearchIndex index)
        {
            index.Rebuild();
        }
    }
}
