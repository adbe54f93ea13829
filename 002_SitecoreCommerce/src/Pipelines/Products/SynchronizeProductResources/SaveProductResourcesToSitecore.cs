/*
 * Saves the resources under the ProductResources request property for the product whose id the
 * request carries, in a single repository call.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductResources
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductResourcesToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductResourcesToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      var request = (ProductSynchronizationRequest)args.Request;
      // ProductId must be set even when there are no resources to save, because this assert runs
      // first.
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      var productResources = (IEnumerable<ProductResource>)args.Request.Properties["ProductResources"];
      // A null property ends the step quietly. A value that is not a ProductResource sequence
      // throws at the cast above.
      if (productResources == null)
      {
        return;
      }

      this.productRepository.SaveProductResources(request.ProductId, productResources);
    }
  }
}
