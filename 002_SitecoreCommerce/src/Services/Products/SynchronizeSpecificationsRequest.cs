/*
 * Adds nothing; SynchronizeSpecifications accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeSpecificationsRequest : SynchronizationRequest
  {
  }
}
