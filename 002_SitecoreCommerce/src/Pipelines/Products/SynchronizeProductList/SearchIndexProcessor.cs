/*
 * Base for the steps that act on search indexes. Process resolves the configured indexes one at a
 * time. For each one it reports and logs a status message, then calls ManageIndex, which each
 * subclass overrides.
 */
using Sitecore.Commerce.Pipelines;
using Sitecore.Configuration;
using Sitecore.ContentSearch;
using Sitecore.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
    public abstract class SearchIndexProcessor : PipelineProcessor<ServicePipelineArgs>
    {
        private StatusUpdater statusUpdater;

        /// <summary>
        /// A comma-separated list of index names; when empty, the
        /// ProductSynchronization.ProductIndexes setting is used.
        /// </summary>
        public virtual string IndexNames { get; set; }

        /// <summary>
        /// A format string whose {0} is replaced with the index name; when empty, no status is
        /// reported or logged.
        /// </summary>
        public string StatusMessageTemplate { get; set; }

        public StatusUpdater StatusUpdater
        {
            get
            {
                // Created on first use when none was assigned.
                return this.statusUpdater ?? (this.statusUpdater = new StatusUpdater());
            }

            set
            {
                Assert.ArgumentNotNull(value, "value");
                this.statusUpdater = value;
            }
        }

        public override void Process(ServicePipelineArgs args)
        {
            foreach (var index in this.GetSearchIndexes())
            {
                if (!string.IsNullOrEmpty(this.StatusMessageTemplate))
                {
                    string message = string.Format(CultureInfo.InvariantCulture, this.StatusMessageTemplate, index.Name);

                    this.StatusUpdater.Update(message);
                    Log.Info(message, this);
                }

                // Each index is fully handled before the next name is resolved, so an unknown name
                // later in the list fails only after the earlier indexes have been handled.
                this.ManageIndex(index);
            }
        }

        protected abstract void ManageIndex(ISearchIndex index);

        protected virtual IEnumerable<ISearchIndex> GetSearchIndexes()
        {
            string indexNames = this.IndexNames;

            if (string.IsNullOrEmpty(indexNames))
            {
                indexNames = Settings.GetSetting("ProductSynchronization.ProductIndexes");
            }

            Assert.IsNotNullOrEmpty(indexNames, "Unable to rebuild search index. Index name is missing.");

            // Example: "products, catalog" splits into "products" and " catalog", and trimming
            // turns the second into "catalog".
            string[] indexList = indexNames.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

            foreach (var name in indexList)
            {
                string indexName = name.Trim();

                // Names must match exactly; SingleOrDefault throws if two indexes share a name.
                var index = ContentSearchManager.Indexes.SingleOrDefault(i => i.Name == indexName);
                Assert.IsNotNull(index, "Unable to retrieve search index '{0}'.", indexName);

                yield return index;
            }
        }
    }
}
