using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from calling CreateUser on the service provider.
  /// </summary>
  public class CreateUserResult : UserResultWithUser
  {
  }
}
