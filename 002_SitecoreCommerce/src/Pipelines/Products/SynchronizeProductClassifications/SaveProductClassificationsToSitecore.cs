/*
 * Saves the classification groups under the ClassificationGroups request property for the
 * request's product through the product repository.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductClassifications
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Diagnostics;

  public class SaveProductClassificationsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private readonly ProductRepository productRepository;
    public SaveProductClassificationsToSitecore(ProductRepository productRepository)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      this.productRepository = productRepository;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      var request = (ProductSynchronizationRequest)args.Request;
      // ProductId is checked before the groups, so it must be set even when nothing will be saved.
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      // The cast throws if the property is not a ClassificationGroup sequence.
      var classifications = (IEnumerable<ClassificationGroup>)args.Request.Properties["ClassificationGroups"];
      if (classifications == null)
      {
        // A null property returns without calling the repository, while an empty sequence is still
        // passed to SaveProductClassifications.
        return;
      }

      this.productRepository.SaveProductClassifications(request.ProductId, classifications);
    }
  }
}
