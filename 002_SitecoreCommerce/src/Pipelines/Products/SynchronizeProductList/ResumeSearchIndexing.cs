/*
 * For each configured index, resumes indexing and then turns the global indexing flag back on.
 */
using Sitecore.Commerce.Pipelines;
using Sitecore.Configuration;
using Sitecore.ContentSearch;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
  public class ResumeSearchIndexing : SearchIndexProcessor
  {
    public ResumeSearchIndexing()
    {
      this.StatusMessageTemplate = "Resuming index \"{0}\".";
    }

    protected override void ManageIndex(ISearchIndex index)
    {
      index.ResumeIndexing();
      Settings.Indexing.Enabled = true;
    }
  }
}
