/*
 * Adds nothing; SynchronizeManufacturers accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeManufacturersRequest : SynchronizationRequest
  {
  }
}
