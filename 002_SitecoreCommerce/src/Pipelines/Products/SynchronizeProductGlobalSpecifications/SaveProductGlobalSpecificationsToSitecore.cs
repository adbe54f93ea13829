/*
 * Turns the product's specifications into a map keyed by Sitecore ID, derived from each external
 * id and a configured prefix, and saves that map for the request's product.
 */
namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductGlobalSpecifications
{
  using System.Collections.Generic;
  using Sitecore.Commerce.Data.Products;
  using Sitecore.Commerce.Entities.Products;
  using Sitecore.Commerce.Services.Products;
  using Sitecore.Data;
  using Sitecore.Diagnostics;

  public class SaveProductGlobalSpecificationsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    private const string ProductSpecificationsKey = "ProductSpecifications";
    private readonly ProductRepository productRepository;
    private readonly IIdGenerator idGenerator;
    /// <summary>
    /// Passed with each external id to StringToID, so changing it changes each derived ID.
    /// </summary>
    private readonly string globalSpecificationPrefix;
    public SaveProductGlobalSpecificationsToSitecore(ProductRepository productRepository, IIdGenerator idGenerator, string globalSpecificationPrefix)
    {
      Assert.ArgumentNotNull(productRepository, "productRepository");
      Assert.ArgumentNotNull(idGenerator, "idGenerator");
      Assert.ArgumentNotNull(globalSpecificationPrefix, "globalSpecificationPrefix");
      this.productRepository = productRepository;
      this.idGenerator = idGenerator;
      this.globalSpecificationPrefix = globalSpecificationPrefix;
    }

    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, "args");
      var request = (ProductSynchronizationRequest)args.Request;
      Assert.IsNotNull(request.ProductId, "request.ProductId");
      var productSpecifications = (IEnumerable<Specification>)args.Request.Properties[ProductSpecificationsKey];
      if (productSpecifications == null)
      {
        // No specification list means no save at all, while an empty list still saves an empty
        // map.
        return;
      }

      var globalSpecifications = new Dictionary<ID, Specification>();
      foreach (var specification in productSpecifications)
      {
        // Specifications without an external id are left out of the map.
        if (specification.ExternalId == null)
        {
          continue;
        }

        var specificationId = this.idGenerator.StringToID(specification.ExternalId, this.globalSpecificationPrefix);
        // When two specifications map to the same ID, the first one wins. For external ids a, a, b
        // the map ends with two entries, holding the first a and b.
        if (!globalSpecifications.ContainsKey(specificationId))
        {
          globalSpecifications.Add(specificationId, specification);
        }
      }

      this.productRepository.SaveProductGlobalSpecifications(request.ProductId, globalSpecifications);
    }
  }
}
