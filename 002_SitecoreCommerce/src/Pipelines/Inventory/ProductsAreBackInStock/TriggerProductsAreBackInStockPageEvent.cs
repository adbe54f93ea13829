/*
 * Raises the products-are-back-in-stock analytics event, deriving straight from TriggerPageEvent
 * with no success check of its own.
 */
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.Pipelines.Common;

namespace Sitecore.Commerce.Pipelines.Inventory.ProductsAreBackInStock
{
  /// <summary>
  /// Defines a pipeline processor which triggers a ProductsAreBackInStock.
  /// </summary>
  public class TriggerProductsAreBackInStockPageEvent : TriggerPageEvent 
  {       
    /// <summary>
    /// Gets an analytics data object corresponding to the page event being triggered.
    /// </summary>
    /// <returns>
    /// An analytics data object corresponding to the page event being triggered.
    /// </returns>
    protected override BaseAnalyticsData GetAnalyticsData()
    {
      // Each call creates a fresh ProductsAreBackInStockAnalyticsData through the initializer
      // factory.
      return AnalyticsDataInitializerFactory.Create<ProductsAreBackInStockAnalyticsData>();
    }
  }
}
