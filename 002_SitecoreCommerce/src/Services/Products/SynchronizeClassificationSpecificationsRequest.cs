/*
 * Adds nothing to SynchronizationRequest; it fits SynchronizeClassificationSpecifications.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeClassificationSpecificationsRequest : SynchronizationRequest
  {
  }
}
