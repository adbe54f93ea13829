namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's DeleteUser method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.UserResult" />
  public class DeleteUserResult : UserResult
  {
  }
}
