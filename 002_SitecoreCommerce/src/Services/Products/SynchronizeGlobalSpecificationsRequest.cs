/*
 * Adds nothing to SynchronizationRequest; it fits SynchronizeGlobalSpecifications.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeGlobalSpecificationsRequest : SynchronizationRequest
  {
  }
}
