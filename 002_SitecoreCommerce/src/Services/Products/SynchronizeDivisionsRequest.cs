/*
 * Adds nothing; SynchronizeDivisions accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeDivisionsRequest : SynchronizationRequest
  {
  }
}
