/*
 * Only forwards the product id to its base, which rejects null or empty ids.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductManufacturersRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductManufacturersRequest(string productId)
      : base(productId)
    {
    }
  }
}
