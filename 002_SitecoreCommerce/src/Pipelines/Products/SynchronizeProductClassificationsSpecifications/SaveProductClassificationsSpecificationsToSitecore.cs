/*
 * Builds a lookup of classification specifications for one product and saves it through the
 * product repository. Process reads the map from classification name to specifications and the
 * classification group from the request properties, and returns without saving when either is
 * null. It then derives a chain of IDs with the id generator: the group ID from the group's
 * external id and name, each classification ID from its name plus the group ID, and each
 * specification ID from its external id plus the classification ID. Each step uses its own prefix.
 */
using Sitecore.Commerce.Data.Products;
using Sitecore.Commerce.Entities.Products;
using Sitecore.Commerce.Services.Products;
using Sitecore.Diagnostics;
using System.Collections.Generic;

namespace Sitecore.Commerce.Pipelines.Products.SynchronizeProductClassificationsSpecifications
{
  /// <summary>
  /// Defines a processor which updates entries in the database for specifications in the products classification groups
  /// </summary>
  public class SaveProductClassificationsSpecificationsToSitecore : PipelineProcessor<ServicePipelineArgs>
  {
    /// <summary>
    /// Request property holding a map from classification name to that classification's
    /// specifications.
    /// </summary>
    private const string ProductClassificationsSpecificationsKey = "ProductClassificationsSpecifications";

    private const string ProductClassificationGroupKey = "ClassificationGroup";

    private readonly ProductRepository productRepository;

    private readonly IIdGenerator idGenerator;

    /// <summary>
    /// Prefixes passed to StringToID with each input string, one each for group, classification and
    /// specification IDs; the constructor rejects null for all three.
    /// </summary>
    private readonly string productClassificationGroupPrefix;

    private readonly string productClassificationPrefix;

    private readonly string productClassificationSpecificationPrefix;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveProductClassificationsSpecificationsToSitecore"/> class.
    /// </summary>
    /// <param name="productRepository">The product repository.</param>
    /// <param name="idGenerator">The id generator.</param>
    /// <param name="productClassificationGroupPrefix">The product classification group prefix.</param>
    /// <param name="productClassificationPrefix">The product classification prefix.</param>
    /// <param name="productClassificationSpecificationPrefix">The product classification specification prefix.</param>
    public SaveProductClassificationsSpecificationsToSitecore(ProductRepository productRepository, IIdGenerator idGenerator, string productClassificationGroupPrefix, string productClassificationPrefix, string productClassificationSpecificationPrefix)
    {
      Assert.ArgumentNotNull(productRepository, nameof(productRepository));
      Assert.ArgumentNotNull(idGenerator, nameof(idGenerator));
      Assert.ArgumentNotNull(productClassificationGroupPrefix, nameof(productClassificationGroupPrefix));
      Assert.ArgumentNotNull(productClassificationPrefix, nameof(productClassificationPrefix));
      Assert.ArgumentNotNull(productClassificationSpecificationPrefix, nameof(productClassificationSpecificationPrefix));

      this.productRepository = productRepository;
      this.idGenerator = idGenerator;
      this.productClassificationGroupPrefix = productClassificationGroupPrefix;
      this.productClassificationPrefix = productClassificationPrefix;
      this.productClassificationSpecificationPrefix = productClassificationSpecificationPrefix;
    }

    /// <summary>
    /// Processes the specified argument.
    /// </summary>
    /// <param name="args">The argument.</param>
    public override void Process(ServicePipelineArgs args)
    {
      Assert.ArgumentNotNull(args, nameof(args));

      // The cast throws InvalidCastException if the request is of another type; ProductId is
      // required because the save at the end is keyed by it.
      var productSynchronizationRequest = (ProductSynchronizationRequest)args.Request;

      Assert.IsNotNull(productSynchronizationRequest.ProductId, "request.ProductId");

      // A null map means there is nothing to save, so the step ends before the group is read.
      IDictionary<string, IEnumerable<Specification>> productClassificationsSpecifications = (IDictionary<string, IEnumerable<Specification>>)args.Request.Properties[ProductClassificationsSpecificationsKey];
      if (productClassificationsSpecifications == null)
      {
        return;
      }

      var productClassificationGroup = (ClassificationGroup)args.Request.Properties[ProductClassificationGroupKey];
      if (productClassificationGroup == null)
      {
        return;
      }

      // Both values are concatenated into the group ID input; for example, external id G1 and name
      // Apparel give the string G1Apparel.
      Assert.IsNotNull(productClassificationGroup.Name, "productSpecificationGroup.Name");
      Assert.IsNotNull(productClassificationGroup.ExternalId, "productSpecificationGroup.ExternalId");

      var productClassificationGroupId = this.idGenerator.StringToID(productClassificationGroup.ExternalId + productClassificationGroup.Name, productClassificationGroupPrefix);

      var uiSpecificationsLookup = new Dictionary<Sitecore.Data.ID, Specification>();
      foreach (var productClassificationNameToProductSpecifications in productClassificationsSpecifications)
      {
        var productClassificationName = productClassificationNameToProductSpecifications.Key;

        // The group ID is folded into the input, so the same classification name under two groups
        // yields two different inputs.
        var productClassificationId = this.idGenerator.StringToID(productClassificationName + productClassificationGroupId, productClassificationPrefix);

        foreach (var productSpecification in productClassificationNameToProductSpecifications.Value)
        {
          // Example: specification S1 listed under both Color and Size gets two inputs that differ
          // in the classification ID part, so both entries can be kept.
          var productSpecificationItemId = idGenerator.StringToID(productSpecification.ExternalId + productClassificationId, productClassificationSpecificationPrefix);
          // If two specifications map to the same ID, the first one enumerated is kept and later
          // ones are skipped instead of making Add throw.
          if (!uiSpecificationsLookup.ContainsKey(productSpecificationItemId))
          {
            uiSpecificationsLookup.Add(productSpecificationItemId, productSpecification);
          }
        }
      }

      // Saves even when the lookup is empty, for example when every classification lists no
      // specifications.
      this.productRepository.SaveProductClassificationsSpecifications(productSynchronizationRequest.ProductId, uiSpecificationsLookup);
    }
  }
}
