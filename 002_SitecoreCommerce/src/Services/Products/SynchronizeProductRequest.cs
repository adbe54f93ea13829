/*
 * Fits SynchronizeProduct; it only forwards the id to its base.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductRequest : ProductSynchronizationRequest
  {
    public SynchronizeProductRequest(string productId)
      : base(productId)
    {
    }
  }
}
