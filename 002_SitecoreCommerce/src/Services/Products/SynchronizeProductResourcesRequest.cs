/*
 * Only forwards the product id to its base, which rejects null or empty ids.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductResourcesRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductResourcesRequest(string productId)
      : base(productId)
    {
    }
  }
}
