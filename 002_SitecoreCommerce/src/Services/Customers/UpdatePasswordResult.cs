/*
 * Result of the updatePassword pipeline; it adds no members to ServiceProviderResult.
 */
namespace Sitecore.Commerce.Services.Customers
{
  public class UpdatePasswordResult : ServiceProviderResult
  {
  }
}
