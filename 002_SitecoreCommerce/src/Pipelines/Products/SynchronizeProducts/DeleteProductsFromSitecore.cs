/*
 * Deletes from the content store every product ID listed under "ProductIdsToDelete", which
 * EvaluateProductListUnionToSynchronize fills. If the list is null, nothing is deleted.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProducts
{
  public class DeleteProductsFromSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository _productRepository;

    public DeleteProductsFromSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      _productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      IEnumerable<string> productIdsToDelete = (IEnumerable<string>)args.Request.Properties["ProductIdsToDelete"];
      if (productIdsToDelete == null)
        return;
      // IDs are deleted one at a time, in list order.
      foreach (string product in productIdsToDelete)
        _productRepository.DeleteProduct(product);
    }
  }
}
