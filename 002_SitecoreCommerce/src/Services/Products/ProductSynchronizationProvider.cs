/*
 * Runs the product synchronization pipelines, one virtual method per pipeline name. Every call
 * goes through the RunPipeline override, including the calls inside the two bulk methods. For a
 * SynchronizationRequest, that override sets the context language from the request's Language for
 * the whole run. SynchronizeProducts and SynchronizeArtifacts also wrap their pipeline in
 * security, event and bulk-update scopes, then clear all caches. The other methods run with no
 * scopes. The class keeps no state, and nothing here enforces an order between calls.
 */
using Sitecore.Caching;
using Sitecore.Configuration;
using Sitecore.Data;
using Sitecore.Data.Events;
using Sitecore.Globalization;
using Sitecore.SecurityModel;

namespace Sitecore.Commerce.Services.Products
{
  [System.Serializable]
  public class ProductSynchronizationProvider : ServiceProvider
  {
    /// <summary>
    /// The order of steps matters. The scopes open outside-in and close in reverse when the
    /// pipeline returns or throws, and caches are cleared only after all of them have closed.
    /// </summary>
    public virtual ServiceProviderResult SynchronizeProducts(SynchronizationRequest request)
    {
      // Turns indexing off through the global setting before any scope opens, and restores the
      // previous value once the scopes have closed, even on an exception.
      var indexingEnabled = Settings.Indexing.Enabled;
      Settings.Indexing.Enabled = false;
      ServiceProviderResult result;
      try
      {
        // SecurityDisabler lifts access checks, EventDisabler stops item events being raised and
        // BulkUpdateContext marks the writes as a bulk update, each only for its own block.
        using (new SecurityDisabler())
        {
          using (new EventDisabler())
          {
            using (new BulkUpdateContext())
            {
              // this.RunPipeline resolves to the override below, so the language switch runs inside
              // all three scopes.
              result = this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProducts", request);
            }
          }
        }
      }
      finally
      {
        Settings.Indexing.Enabled = indexingEnabled;
      }

      // Runs after the scopes close. Item events were suppressed during the run, so clearing every
      // cache stops items read before it from being served. If the pipeline throws, this line is
      // not reached.
      CacheManager.ClearAllCaches();

      return result;
    }

    /// <summary>
    /// Same shape as SynchronizeProducts plus a DatabaseCacheDisabler scope, but it leaves the
    /// indexing setting untouched.
    /// </summary>
    public virtual ServiceProviderResult SynchronizeArtifacts(SynchronizationRequest request)
    {
      ServiceProviderResult result;
      using (new SecurityDisabler())
      {
        using (new EventDisabler())
        {
          using (new DatabaseCacheDisabler())
          {
            using (new BulkUpdateContext())
            {
              result = this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeArtifacts", request);
            }
          }
        }
      }

      CacheManager.ClearAllCaches();

      return result;
    }

    /// <summary>
    /// This method and the next nine open no scopes, so security, events, caches and indexing stay
    /// as the caller set them. Each takes the base request, so nothing checks that the matching
    /// subtype, such as SynchronizeManufacturersRequest, was passed.
    /// </summary>
    public virtual ServiceProviderResult SynchronizeManufacturers(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeManufacturers", request);
    }

    public virtual ServiceProviderResult SynchronizeClassifications(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeClassifications", request);
    }

    public virtual ServiceProviderResult SynchronizeDivisions(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeDivisions", request);
    }

    public virtual ServiceProviderResult SynchronizeTypes(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypes", request);
    }

    public virtual ServiceProviderResult SynchronizeResources(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeResources", request);
    }

    public virtual ServiceProviderResult SynchronizeSpecifications(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeGlobalSpecifications(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeGlobalSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeClassificationSpecifications(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeClassificationSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeTypeSpecifications(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypeSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeTypeDefaultValues(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeTypeDefaultValues", request);
    }

    /// <summary>
    /// The only method typed to SynchronizeProductListRequest, so the caller must supply a product
    /// id list; as a SynchronizationRequest it still gets the language switch.
    /// </summary>
    public virtual ServiceProviderResult SynchronizeProductList(SynchronizeProductListRequest request)
    {
      return this.RunPipeline<SynchronizeProductListRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductList", request);
    }

    public virtual ServiceProviderResult GetExternalCommerceSystemProductList(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.getExternalCommerceSystemProductList", request);
    }

    public virtual ServiceProviderResult GetSitecoreProductList(SynchronizationRequest request)
    {
      return this.RunPipeline<SynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.getSitecoreProductList", request);
    }

    /// <summary>
    /// From here on, the single-product methods take ProductSynchronizationRequest, which
    /// guarantees a non-empty ProductId; any of its subclasses fits any of them.
    /// </summary>
    public virtual ServiceProviderResult SynchronizeProduct(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProduct", request);
    }

    public virtual ServiceProviderResult SynchronizeProductEntity(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductEntity", request);
    }

    public virtual ServiceProviderResult SynchronizeProductManufacturers(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductManufacturers", request);
    }

    public virtual ServiceProviderResult SynchronizeProductClassifications(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductClassifications", request);
    }

    public virtual ServiceProviderResult SynchronizeProductDivisions(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductDivisions", request);
    }

    public virtual ServiceProviderResult SynchronizeProductTypes(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductTypes", request);
    }

    public virtual ServiceProviderResult SynchronizeProductResources(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductResources", request);
    }

    public virtual ServiceProviderResult SynchronizeProductRelations(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductRelations", request);
    }

    public virtual ServiceProviderResult SynchronizeProductSpecifications(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeProductGlobalSpecifications(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductGlobalSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeProductClassificationsSpecifications(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductClassificationsSpecifications", request);
    }

    public virtual ServiceProviderResult SynchronizeProductTypeSpecifications(ProductSynchronizationRequest request)
    {
      return this.RunPipeline<ProductSynchronizationRequest, ServiceProviderResult>("commerce.synchronizeProducts.synchronizeProductTypeSpecifications", request);
    }

    /// <summary>
    /// Every pipeline call on this provider passes through here, both from the methods above and
    /// from outside callers of RunPipeline; the type constraints are inherited from the base
    /// declaration.
    /// </summary>
    public override TResult RunPipeline<TRequest, TResult>(string pipelineName, TRequest request)
    {
      return RunPipelineBody<TRequest, TResult>(pipelineName, request);
    }

    private TResult RunPipelineBody<TRequest, TResult>(string pipelineName, TRequest request) where TRequest : ServiceProviderRequest where TResult : ServiceProviderResult, new()
    {
      // Only SynchronizationRequest instances get a language switch; any other request runs in
      // whatever context language is current.
      var synchronizationRequest = request as SynchronizationRequest;
      if (synchronizationRequest == null)
      {
        return base.RunPipeline<TRequest, TResult>(pipelineName, request);
      }

      // Example: a request whose Language was never set reads "en", which Language.Parse turns
      // into a language that is current for the pipeline. The switcher restores the previous
      // language when the block exits, even on an exception.
      using (var switcher = new LanguageSwitcher(Language.Parse(synchronizationRequest.Language)))
      {
        return base.RunPipeline<TRequest, TResult>(pipelineName, request);
      }
    }
  }
}
