/*
 * Stores the external ids of all products held in the product repository under the request
 * property SitecoreProductIds, as a list.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Products.GetSitecoreProductList
{
  public class GetSitecoreProductList : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ArtifactRepository<Product> productRepository;

    public GetSitecoreProductList(ArtifactRepository<Product> productRepository)
    {
      Assert.ArgumentNotNull(productRepository, nameof(productRepository));
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      // Products with a null or empty ExternalId are left out, so the list can be shorter than the
      // entity count; ToList makes a list from the filtered ids.
      args.Request.Properties["SitecoreProductIds"] = this.productRepository.GetEntities().Where((Product e) => !string.IsNullOrEmpty(e.ExternalId)).Select((Product e) => e.ExternalId).ToList();
    }
  }
}
