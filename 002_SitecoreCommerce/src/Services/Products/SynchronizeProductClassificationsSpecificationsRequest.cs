/*
 * Only forwards the product id to ProductSynchronizationRequest, whose constructor rejects null or
 * empty ids.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductClassificationsSpecificationsRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductClassificationsSpecificationsRequest(string productId)
      : base(productId)
    {
    }
  }
}
