/*
 * Only forwards the product id to ProductSynchronizationRequest, which rejects null or empty ids.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductTypeSpecificationsRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductTypeSpecificationsRequest(string productId)
      : base(productId)
    {
    }
  }
}
