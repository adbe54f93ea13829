/*
 * Saves the relation types found under RelatedProducts for the request's product through the
 * product repository.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductRelations
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductRelationsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductRelationsToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      var request = (ProductSynchronizationRequest)args.Request;
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      // The pattern test returns quietly for a null value and also for a value of another type,
      // where the sibling steps' casts would throw.
      if (!(args.Request.Properties["RelatedProducts"] is IEnumerable<RelationType> relations))
      {
        return;
      }

      this.productRepository.SaveProductRelations(request.ProductId, relations);
    }
  }
}
