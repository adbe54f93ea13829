/*
 * Runs the synchronizeProduct pipeline once for each product ID in the request, then clears all
 * caches. Each product gets its own request with the run's language and direction and the
 * MoveToBucket flag. All products share this run's Result.
 */
using Sitecore.Commerce.Services.Products;
using Sitecore.Commerce.Pipelines;
using Sitecore.Caching;
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductList
    {
        public class SynchronizeProductList : RunPipelineProcessor<ServicePipelineArgs>
        {
            public SynchronizeProductList()
            {
                // Products are moved to the bucket unless configuration sets this flag to false.
                this.MoveToBucket = true;
            }

            public bool MoveToBucket { get; set; }

            public override void Process(ServicePipelineArgs args)
            {
                SynchronizeProductListRequest request = (SynchronizeProductListRequest)args.Request;

                request.ProductIds.ParallelForEach(productId =>
                {
                    ServicePipelineArgs args1 = new ServicePipelineArgs(new SynchronizeProductRequest(productId)
                    {
                        Language = request.Language,
                        Direction = request.Direction,
                        MoveToBucket = this.MoveToBucket
                    }, args.Result);
                    this.PipelineService.RunPipeline("commerce.synchronizeProducts.synchronizeProduct", args1);
                });

                // Caches are cleared once, after every product has gone through the pipeline.
                CacheManager.ClearAllCaches();
            }
        }
    }
