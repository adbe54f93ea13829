/*
 * Links the product named by the request's ProductId to the type ids stored under ProductTypeIds,
 * in a single repository call.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypes
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductTypesToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductTypesToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      // The request must be a ProductSynchronizationRequest with a ProductId; otherwise the cast
      // or the assert fails before any property is read.
      var request = (ProductSynchronizationRequest)args.Request;
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      var productTypeIds = (IEnumerable<string>)args.Request.Properties["ProductTypeIds"];
      // A null list skips the repository call entirely, whereas an empty list is still passed on.
      if (productTypeIds == null)
      {
        return;
      }

      this.productRepository.SaveProductTypes(request.ProductId, productTypeIds);
    }
  }
}
