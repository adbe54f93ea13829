/*
 * Adds nothing; SynchronizeResources accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeResourcesRequest : SynchronizationRequest
  {
  }
}
