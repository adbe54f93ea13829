/*
 * Adds no members; GetSitecoreProductList accepts it or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class GetSitecoreProductListRequest : SynchronizationRequest
  {
  }
}
