/*
 * Base for single-product sync requests. The constructor throws on a null or empty id, and
 * MoveToBucket starts as true.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Products
{
  public class ProductSynchronizationRequest : SynchronizationRequest
  {
    public ProductSynchronizationRequest(string productId)
    {
      Assert.ArgumentNotNullOrEmpty(productId, "productId");

      this.ProductId = productId;
    }

    public string ProductId { get; protected set; }

    public bool MoveToBucket
    {
      get
      {
        return moveToBucket;
      }
      set
      {
        moveToBucket = value;
      }
    }

    /// <summary>
    /// Stays true unless a caller sets it to false.
    /// </summary>
    private bool moveToBucket = true;
  }
}
