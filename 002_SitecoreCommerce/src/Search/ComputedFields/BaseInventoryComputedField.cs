/*
 * Gives the stock-related index fields one shared way to get stock status for a product item.
 * RunPipeline first checks the process-wide ASP.NET cache by item ID. On a miss it builds a
 * one-product request, runs the stock-status-for-indexing pipeline and caches the result for one
 * second. Subclasses call ShouldProcessItem before RunPipeline, so only items the classification
 * service calls products reach the pipeline. The classification service is created on first use
 * and then reused by the instance.
 */
namespace Sitecore.Commerce.Search.ComputedFields
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Web;
  using System.Web.Caching;
  using Sitecore.Commerce.Pipelines;
  using Sitecore.Commerce.Services.Inventory;
  using Sitecore.ContentSearch;
  using Sitecore.Data.Items;
  using Sitecore.Diagnostics;

  public abstract class BaseInventoryComputedField : BaseComputedField
  {
    /// <summary>
    /// Falls back to PipelineService.Default while nothing has been assigned; the setter rejects
    /// null, so once a service is set the default cannot be restored this way.
    /// </summary>
    public PipelineService PipelineService 
    { 
      get
      {
        return this.pipelineService ?? PipelineService.Default;
      }

      set
      {
        Assert.ArgumentNotNull(value, "value");
        this.pipelineService = value;
      }
    }

    /// <summary>
    /// One process-wide cache shared by every subclass, so sibling fields indexing the same item
    /// within a second reuse a single pipeline run.
    /// </summary>
    private static readonly Cache ItemCache = HttpRuntime.Cache;
    protected Commerce.Products.IItemClassificationService ItemClassificationService
    {
      get
      {
        if (this.itemClassificationService == null)
        {
          // Created on first use and kept; the true argument makes a missing configuration entry
          // throw instead of yielding null.
          this.itemClassificationService = (Commerce.Products.IItemClassificationService)Sitecore.Configuration.Factory.CreateObject("itemClassificationService", true);
        }

        return this.itemClassificationService;
      }
    }

    protected virtual StockStatusForIndexingResult RunPipeline(Item item)
    {
      Assert.ArgumentNotNull(item, "item");

      // Keyed only by the item ID string: if InStockLocations computes an item first,
      // OrderableLocations a moment later finds that entry and skips the pipeline.
      var stockStatusForIndexingResult = ItemCache.Get(item.ID.ToString()) as StockStatusForIndexingResult;

      if (stockStatusForIndexingResult != null)
      {
        return stockStatusForIndexingResult;
      }

      var args = this.BuildServicePipelineArgs(item);
      // The pipeline fills args.Result; the cast below yields null if a processor left something
      // that is not a StockStatusForIndexingResult.
      this.PipelineService.RunPipeline("commerce.inventory.stockStatusForIndexing", args);

      stockStatusForIndexingResult = args.Result as StockStatusForIndexingResult;

      // Absolute expiry one second from now with no sliding window; Cache.Add leaves any entry
      // already stored under the same key in place.
      ItemCache.Add(
        item.ID.ToString(),
        stockStatusForIndexingResult,
        null,
        DateTime.Now.Add(TimeSpan.FromSeconds(1d)),
        TimeSpan.Zero,
        CacheItemPriority.Normal,
        null);

      return stockStatusForIndexingResult;
    }

    protected virtual bool IsRequestForItem(StockStatusForIndexingRequest request, Item item)
    {
      var productId = this.ItemClassificationService.GetProductId(item);

      // True when any product in the request carries this item's product ID, compared ignoring
      // case; false for a null request or item.
      return request != null && item !=null && request.Products.Any(p => string.Equals(p.ProductId, productId, StringComparison.OrdinalIgnoreCase));
    }

    protected virtual Commerce.Pipelines.ServicePipelineArgs BuildServicePipelineArgs(Item item)
    {
      var productId = this.ItemClassificationService.GetProductId(item);

      // The request names exactly one product, so the result is expected to describe only this
      // item.
      var stockStatusForIndexingRequest = new StockStatusForIndexingRequest(
        new List<Commerce.Entities.Inventory.InventoryProduct> { new Commerce.Entities.Inventory.InventoryProduct() { ProductId = productId } });

      var stockStatusForIndexingResult = new StockStatusForIndexingResult();

      return new Commerce.Pipelines.ServicePipelineArgs(stockStatusForIndexingRequest, stockStatusForIndexingResult);
    }

    /// <summary>
    /// Subclasses check this before running the pipeline, so non-product items never cost a
    /// pipeline run.
    /// </summary>
    protected virtual bool ShouldProcessItem(Item item)
    {
      return this.ItemClassificationService.IsProduct(item);
    }

    private PipelineService pipelineService;
    private Commerce.Products.IItemClassificationService itemClassificationService;
  }
}
