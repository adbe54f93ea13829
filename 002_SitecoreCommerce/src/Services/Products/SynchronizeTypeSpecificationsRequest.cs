/*
 * Adds nothing to SynchronizationRequest; it fits SynchronizeTypeSpecifications.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeTypeSpecificationsRequest : SynchronizationRequest
  {
  }
}
