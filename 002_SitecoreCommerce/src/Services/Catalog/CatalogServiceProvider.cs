/*
 * Runs the catalog pipelines named in PipelineName, which register what a visitor did on the
 * storefront's catalog pages: a search, a product sorting, a facet applied, a category page and a
 * product details page visited.
 */
namespace Sitecore.Commerce.Services.Catalog
{
    using Sitecore.Commerce.Pipelines;

    public class CatalogServiceProvider : ServiceProvider
    {
        public virtual ServiceProviderResult SearchInitiated(SearchInitiatedRequest request)
        {
            return this.RunPipeline<SearchInitiatedRequest, ServiceProviderResult>(PipelineName.SearchInitiated, request);
        }

        public virtual ServiceProviderResult ProductSorting(ProductSortingRequest request)
        {
            return this.RunPipeline<ProductSortingRequest, ServiceProviderResult>(PipelineName.ProductSorting, request);
        }

        public virtual ServiceProviderResult FacetApplied(FacetAppliedRequest request)
        {
            return this.RunPipeline<FacetAppliedRequest, ServiceProviderResult>(PipelineName.FacetApplied, request);
        }

        public virtual ServiceProviderResult VisitedCategoryPage(VisitedCategoryPageRequest request)
        {
            return this.RunPipeline<VisitedCategoryPageRequest, ServiceProviderResult>(PipelineName.VisitedCategoryPage, request);
        }

        public virtual ServiceProviderResult VisitedProductDetailsPage(VisitedProductDetailsPageRequest request)
        {
            return this.RunPipeline<VisitedProductDetailsPageRequest, ServiceProviderResult>(PipelineName.VisitedProductDetailsPage, request);
        }
    }
}
