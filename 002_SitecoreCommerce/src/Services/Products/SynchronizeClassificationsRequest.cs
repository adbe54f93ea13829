/*
 * Adds nothing; SynchronizeClassifications accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeClassificationsRequest : SynchronizationRequest
  {
  }
}
