/*
 * Request for syncing several products by id. A null list throws, while an empty list, or ids
 * inside the list, are not checked.
 */
using System.Collections.Generic;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductListRequest : SynchronizationRequest
  {
    public SynchronizeProductListRequest(IEnumerable<string> productIds)
    {
      Assert.ArgumentNotNull(productIds, "productIds");

      this.ProductIds = productIds;
    }

    public IEnumerable<string> ProductIds { get; protected set; }
  }
}
