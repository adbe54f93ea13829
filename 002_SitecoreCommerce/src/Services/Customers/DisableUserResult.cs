using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's DisableUser method.
  /// </summary>
  public class DisableUserResult : UserResultWithUser
  {
  }
}
