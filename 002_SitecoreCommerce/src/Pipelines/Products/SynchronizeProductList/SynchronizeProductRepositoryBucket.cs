/*
 * Moves the items held in a delayed-sync repository into the product repository bucket and then
 * deletes that repository. The database comes from the setting ProductSynchronization.Database,
 * "master" by default, and is resolved once when the processor is built.
 */
using Sitecore.Buckets.Managers;
using Sitecore.Commerce.Data.Products;
using Sitecore.Configuration;
using Sitecore.Data;
using Sitecore.Data.Items;
using Sitecore.Diagnostics;
using Sitecore.SecurityModel;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
{
    public class SynchronizeProductRepositoryBucket : PipelineProcessor<ServicePipelineArgs>
    {
        private readonly Database database;

        public SynchronizeProductRepositoryBucket()
        {
            // Falls back to "master" when the setting is absent.
            string masterDatabase = Settings.GetSetting("ProductSynchronization.Database", "master");
            this.database = Database.GetDatabase(masterDatabase);
        }

        /// <summary>
        /// Set from configuration; Process asserts that it is not empty.
        /// </summary>
        public string ProductRepositoryPath { get; set; }

        public override void Process(ServicePipelineArgs args)
        {
            // Security is turned off for the reads, move, sync and delete in this block.
            using (new SecurityDisabler())
            {
                Assert.IsNotNullOrEmpty(this.ProductRepositoryPath, "ProductRepositoryPath");

                Item productRepository = this.database.GetItem(this.ProductRepositoryPath);
                Assert.IsNotNull(productRepository, "productRepository");

                // The delayed-sync repository is looked for under the parent of the product
                // repository.
                Item repository = DelayedSyncProductRepositoryHelper.GetDelayedSyncRepositoryItem(productRepository.Parent);

                // With no delayed-sync repository there is nothing to merge, and the bucket is not
                // synced.
                if (repository == null)
                {
                    return;
                }

                // The move happens before the bucket sync so that the moved items are included in
                // the sync; the repository is deleted only after the sync.
                repository.MoveTo(productRepository);
                BucketManager.Sync(productRepository);
                repository.Delete();
            }
        }
    }
}
