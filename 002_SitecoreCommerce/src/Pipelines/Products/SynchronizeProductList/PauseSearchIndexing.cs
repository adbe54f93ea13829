/*
 * For each configured index, turns off the global indexing flag and then pauses that index.
 */
using Sitecore.Commerce.Pipelines;
using Sitecore.Configuration;
using Sitecore.ContentSearch;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
    public class PauseSearchIndexing : SearchIndexProcessor
	{
        public PauseSearchIndexing()
	    {
            this.StatusMessageTemplate = "Pausing index \"{0}\".";
	    }

        protected override void ManageIndex(ISearchIndex index)
	    {
            Settings.Indexing.Enabled = false;
            index.PauseIndexing();
	    }
	}
}
