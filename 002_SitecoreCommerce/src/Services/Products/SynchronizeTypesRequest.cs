/*
 * Adds nothing; SynchronizeTypes accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeTypesRequest : SynchronizationRequest
  {
  }
}
