/*
 * Only forwards the product id to ProductSynchronizationRequest, which rejects null or empty ids.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductGlobalSpecificationsRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductGlobalSpecificationsRequest(string productId)
      : base(productId)
    {
    }
  }
}
