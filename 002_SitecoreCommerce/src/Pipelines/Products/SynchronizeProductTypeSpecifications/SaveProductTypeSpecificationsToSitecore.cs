/*
 * Builds a lookup of product type specifications for one product and saves it through the product
 * repository. Process reads a map from product type name to specifications from the request and
 * returns early when it is null. It derives each type ID from the type name with the type prefix.
 * Each specification ID comes from the specification's external id plus that type ID, with the
 * specification prefix. Unlike classification IDs, type IDs involve no group.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductTypeSpecifications
{
  /// <summary>
  /// Defines a processor which updates entries in the database for specifications in the products types
  /// </summary>
  public class SaveProductTypeSpecificationsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Request property holding a map from product type name to that type's specifications.
    /// </summary>
    private const string ProductTypeSpecificationsKey = "ProductTypeSpecifications";

    private readonly ProductRepository productRepository;

    private readonly IIdGenerator idGenerator;

    /// <summary>
    /// Prefix used with the type name when deriving type IDs; it must not be null.
    /// </summary>
    private readonly string productTypePrefix;

    /// <summary>
    /// Prefix used when deriving specification IDs from external id plus type ID; it must not be
    /// null.
    /// </summary>
    private readonly string productTypeSpecificationPrefix;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveProductTypeSpecificationsToSitecore"/> class.
    /// </summary>
    /// <param name="productRepository">The product repository.</param>
    /// <param name="idGenerator">The id generator.</param>
    /// <param name="productTypePrefix">The product type prefix.</param>
    /// <param name="productTypeSpecificationPrefix">The product type specification prefix.</param>
    public SaveProductTypeSpecificationsToSitecore(ProductRepository productRepository, IIdGenerator idGenerator, string productTypePrefix, string productTypeSpecificationPrefix)
    {
      Assert.ArgumentNotNull(productRepository, nameof(productRepository));
      Assert.ArgumentNotNull(idGenerator, nameof(idGenerator));
      Assert.ArgumentNotNull(productTypePrefix, nameof(productTypePrefix));
      Assert.ArgumentNotNull(productTypeSpecificationPrefix, nameof(productTypeSpecificationPrefix));

      this.productRepository = productRepository;
      this.idGenerator = idGenerator;
      this.productTypePrefix = productTypePrefix;
      this.productTypeSpecificationPrefix = productTypeSpecificationPrefix;
    }

    /// <summary>
    /// Processes the specified argument.
    /// </summary>
    /// <param name="args">The argument.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));

      // The cast throws if the request is of another type; ProductId keys the final save, so it
      // must be set.
      var productSynchronizationRequest = (ProductSynchronizationRequest)args.Request;

      Assert.IsNotNull(productSynchronizationRequest.ProductId, "request.ProductId");

      // A null map means there is nothing to save, so the step ends without touching the
      // repository.
      IDictionary<string, IEnumerable<Specification>> productTypeSpecifications = (IDictionary<string, IEnumerable<Specification>>)args.Request.Properties[ProductTypeSpecificationsKey];
      if (productTypeSpecifications == null)
      {
        return;
      }

      var uiSpecificationsLookup = new Dictionary<Sitecore.Data.ID, Specification>();
      foreach (var productTypeNameToProductSpecifications in productTypeSpecifications)
      {
        var productTypeName = productTypeNameToProductSpecifications.Key;

        // The type name alone is the input, so the same name always gives the same input string.
        var productTypeId = this.idGenerator.StringToID(productTypeName, productTypePrefix);

        foreach (var productSpecification in productTypeNameToProductSpecifications.Value)
        {
          // Example: specification S1 under types Shirt and Shoe gets inputs differing in the type
          // ID part, so both can be kept.
          var productSpecificationItemId = idGenerator.StringToID(productSpecification.ExternalId + productTypeId, productTypeSpecificationPrefix);
          // When two specifications map to one ID, the first enumerated stays and later ones are
          // skipped, avoiding a duplicate-key exception from Add.
          if (!uiSpecificationsLookup.ContainsKey(productSpecificationItemId))
          {
            uiSpecificationsLookup.Add(productSpecificationItemId, productSpecification);
          }
        }
      }

      // Saves even an empty lookup, as when every type lists no specifications.
      this.productRepository.SaveProductTypeSpecifications(productSynchronizationRequest.ProductId, uiSpecificationsLookup);
    }
  }
}
