using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's UpdateUser method.
  /// </summary>
  public class UpdateUserResult : UserResultWithUser
  {
  
  }
}
