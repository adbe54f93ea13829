/*
 * Adds no members to SynchronizationRequest; the list-fetching methods accept it.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class GetExternalCommerceSystemProductListRequest : SynchronizationRequest
  {
  }
}
