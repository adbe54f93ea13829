/*
 * Assigns the division ids under the DivisionIds request property to the product named by the
 * request's ProductId.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductDivisions
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductDivisionsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductDivisionsToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      // A request that is not a ProductSynchronizationRequest throws at this cast, and a missing
      // ProductId fails the assert.
      var request = (ProductSynchronizationRequest)args.Request;
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      var divisionIds = (IEnumerable<string>)args.Request.Properties["DivisionIds"];
      // Null skips the repository call; an empty list is still passed through.
      if (divisionIds == null)
      {
        return;
      }

      this.productRepository.SaveProductDivisions(request.ProductId, divisionIds);
    }
  }
}
