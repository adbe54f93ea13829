/*
 * Gives ProductSynchronizationProvider generic entry points for catalogue synchronization, one per
 * step. Each passes its request unchanged to RunPipeline under its own
 * commerce.synchronizeProducts pipeline name and returns what RunPipeline returns. The methods
 * keep no state, check nothing and never call one another, so the order of steps is up to the
 * caller. Requests come in three families: SynchronizationRequest for the catalogue-wide steps and
 * the two product-list queries, SynchronizeProductListRequest for the list run, and
 * ProductSynchronizationRequest for the per-product steps. The result type appears only in the
 * return type, so C# cannot infer it and every call must name both type arguments.
 */
namespace Sitecore.Commerce.Services.Products.Generics
{
  /// <summary>
  /// Every method has the same shape. The request type parameter is bound to its family. The result
  /// type must derive from ServiceProviderResult and have a public parameterless constructor, so a
  /// caller can ask for a richer derived result. Each pipeline string must match its pipeline
  /// definition exactly, and changing one string affects only that step.
  /// </summary>
  public static class GenericProductSynchronizationProviderExtensions
  {
    /// <summary>
    /// Catalogue-wide products step under synchronizeProducts. Example call:
    /// provider.SynchronizeProducts&lt;SynchronizationRequest, ServiceProviderResult&gt;(request).
    /// Leaving out the type arguments does not compile because TServiceProviderResult cannot be
    /// inferred.
    /// </summary>
    public static TServiceProviderResult SynchronizeProducts<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProducts", request);
    }

    /// <summary>
    /// Artifacts step under synchronizeArtifacts, taking any SynchronizationRequest subtype. The
    /// request keeps its static type TSynchronizationRequest when it is handed to RunPipeline, so a
    /// derived request type is passed through as that type.
    /// </summary>
    public static TServiceProviderResult SynchronizeArtifacts<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeArtifacts", request);
    }

    /// <summary>
    /// Catalogue-wide manufacturers step under synchronizeManufacturers. It is separate from
    /// SynchronizeProductManufacturers, which uses another pipeline and requires a
    /// ProductSynchronizationRequest.
    /// </summary>
    public static TServiceProviderResult SynchronizeManufacturers<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeManufacturers", request);
    }

    /// <summary>
    /// Catalogue-wide classifications step under synchronizeClassifications. Its per-product
    /// counterpart SynchronizeProductClassifications runs a different pipeline, so changing one
    /// leaves the other untouched.
    /// </summary>
    public static TServiceProviderResult SynchronizeClassifications<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeClassifications", request);
    }

    /// <summary>
    /// Divisions step under synchronizeDivisions. Like every method here it returns the pipeline
    /// result without inspecting it, so the caller reads the outcome from the returned object.
    /// </summary>
    public static TServiceProviderResult SynchronizeDivisions<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeDivisions", request);
    }

    /// <summary>
    /// Catalogue-wide types step under synchronizeTypes. SynchronizeTypeSpecifications and
    /// SynchronizeTypeDefaultValues are separate calls with their own pipelines, and this method
    /// does not trigger them.
    /// </summary>
    public static TServiceProviderResult SynchronizeTypes<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypes", request);
    }

    /// <summary>
    /// Catalogue-wide resources step under synchronizeResources. The per-product
    /// SynchronizeProductResources uses a different pipeline and request family.
    /// </summary>
    public static TServiceProviderResult SynchronizeResources<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeResources", request);
    }

    /// <summary>
    /// Specifications step under synchronizeSpecifications. Global, classification and type
    /// specifications each have their own method and pipeline, so calling this one does not run
    /// those.
    /// </summary>
    public static TServiceProviderResult SynchronizeSpecifications<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeSpecifications", request);
    }

    /// <summary>
    /// Global specifications step under synchronizeGlobalSpecifications, taking a catalogue-wide
    /// SynchronizationRequest rather than a per-product one.
    /// </summary>
    public static TServiceProviderResult SynchronizeGlobalSpecifications<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeGlobalSpecifications", request);
    }

    /// <summary>
    /// Classification specifications step under synchronizeClassificationSpecifications. The
    /// per-product variant spells its pipeline synchronizeProductClassificationsSpecifications, so
    /// each string must match its own definition character for character.
    /// </summary>
    public static TServiceProviderResult SynchronizeClassificationSpecifications<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeClassificationSpecifications", request);
    }

    /// <summary>
    /// Type specifications step under synchronizeTypeSpecifications. Nothing here checks the
    /// request for null, so the argument goes straight to RunPipeline whatever its value.
    /// </summary>
    public static TServiceProviderResult SynchronizeTypeSpecifications<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypeSpecifications", request);
    }

    /// <summary>
    /// Type default values step under synchronizeTypeDefaultValues. No guard here ties it to
    /// SynchronizeTypes, so this code does not prevent calling it first or on its own.
    /// </summary>
    public static TServiceProviderResult SynchronizeTypeDefaultValues<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypeDefaultValues", request);
    }

    /// <summary>
    /// The only method whose request must derive from SynchronizeProductListRequest. It runs
    /// synchronizeProductList and follows the same result-type rules as the other steps.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductList<TSynchronizeProductListRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizeProductListRequest request) 
      where TSynchronizeProductListRequest : SynchronizeProductListRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizeProductListRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductList", request);
    }

    /// <summary>
    /// Shaped like the synchronize steps despite its Get name: a SynchronizationRequest goes to
    /// getExternalCommerceSystemProductList, and the caller chooses the returned result type.
    /// </summary>
    public static TServiceProviderResult GetExternalCommerceSystemProductList<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.getExternalCommerceSystemProductList", request);
    }

    /// <summary>
    /// Runs getSitecoreProductList with the same request family. It and
    /// GetExternalCommerceSystemProductList are independent calls, and nothing here compares their
    /// results.
    /// </summary>
    public static TServiceProviderResult GetSitecoreProductList<TSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TSynchronizationRequest request) 
      where TSynchronizationRequest : SynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.getSitecoreProductList", request);
    }

    /// <summary>
    /// First of the per-product steps, whose requests must derive from
    /// ProductSynchronizationRequest. This one runs synchronizeProduct and does not call the
    /// narrower product steps that follow.
    /// </summary>
    public static TServiceProviderResult SynchronizeProduct<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProduct", request);
    }

    /// <summary>
    /// Per-product entity step under synchronizeProductEntity. Like SynchronizeProduct it needs a
    /// ProductSynchronizationRequest and returns the result type the caller names.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductEntity<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductEntity", request);
    }

    /// <summary>
    /// Per-product manufacturers step under synchronizeProductManufacturers, kept apart from the
    /// catalogue-wide SynchronizeManufacturers and its SynchronizationRequest.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductManufacturers<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductManufacturers", request);
    }

    /// <summary>
    /// Per-product classifications step under synchronizeProductClassifications. Its specifications
    /// counterpart is the separate SynchronizeProductClassificationsSpecifications.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductClassifications<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductClassifications", request);
    }

    /// <summary>
    /// Per-product divisions step under synchronizeProductDivisions, taking a
    /// ProductSynchronizationRequest subtype.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductDivisions<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductDivisions", request);
    }

    /// <summary>
    /// Per-product types step under synchronizeProductTypes. The request is forwarded without a
    /// null check.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductTypes<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductTypes", request);
    }

    /// <summary>
    /// Per-product resources step under synchronizeProductResources, separate from the
    /// catalogue-wide SynchronizeResources pipeline.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductResources<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductResources", request);
    }

    /// <summary>
    /// Relations appear only as a per-product step: synchronizeProductRelations has no
    /// catalogue-wide counterpart among these methods.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductRelations<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductRelations", request);
    }

    /// <summary>
    /// Per-product specifications step under synchronizeProductSpecifications. The global,
    /// classification and type variants below each run their own pipeline.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductSpecifications<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductSpecifications", request);
    }

    /// <summary>
    /// Per-product global specifications step under synchronizeProductGlobalSpecifications.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductGlobalSpecifications<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductGlobalSpecifications", request);
    }

    /// <summary>
    /// The pipeline name synchronizeProductClassificationsSpecifications has Classifications in the
    /// plural, unlike the catalogue-wide synchronizeClassificationSpecifications. Renaming either
    /// must follow its pipeline definition.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductClassificationsSpecifications<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductClassificationsSpecifications", request);
    }

    /// <summary>
    /// Per-product type specifications step under synchronizeProductTypeSpecifications, the last of
    /// the per-product steps. As with the rest, this code does not enforce the order in which
    /// callers run them.
    /// </summary>
    public static TServiceProviderResult SynchronizeProductTypeSpecifications<TProductSynchronizationRequest, TServiceProviderResult>(this ProductSynchronizationProvider productSynchronizationProvider, TProductSynchronizationRequest request) 
      where TProductSynchronizationRequest : ProductSynchronizationRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return productSynchronizationProvider.RunPipeline<TProductSynchronizationRequest, TServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductTypeSpecifications", request);
    }
  }
}
