/*
 * For each configured index, turns off the global indexing flag and then stops that index.
 * ResumeSearchIndexing turns the flag back on.
 */
using Sitecore.Commerce.Pipelines;
using Sitecore.Configuration;
using Sitecore.ContentSearch;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
    public class StopSearchIndexing : SearchIndexProcessor
    {
        public StopSearchIndexing()
        {
            this.StatusMessageTemplate = "Stoping index \"{0}\".";
        }

        protected override void ManageIndex(ISearchIndex index)
        {
            Settings.Indexing.Enabled = false;
            index.StopIndexing();
        }
    }
}
