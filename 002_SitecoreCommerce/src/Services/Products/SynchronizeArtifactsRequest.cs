/*
 * Adds nothing; SynchronizeArtifacts accepts this or any SynchronizationRequest.
 */
namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizeArtifactsRequest : SynchronizationRequest
  {
  }
}
