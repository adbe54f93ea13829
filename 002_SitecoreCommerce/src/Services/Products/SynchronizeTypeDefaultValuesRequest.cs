/*
 * Adds nothing to SynchronizationRequest; it fits SynchronizeTypeDefaultValues.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeTypeDefaultValuesRequest : SynchronizationRequest
  {
  }
}
