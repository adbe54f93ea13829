/*
 * Adds nothing; SynchronizeProducts accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeProductsRequest : SynchronizationRequest
  {
  }
}
