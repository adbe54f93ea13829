using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's DeleteUser method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.UserRequestWithUser" />
  public class DeleteUserRequest : UserRequestWithUser
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteUserRequest" /> class.
    /// </summary>
    /// <param name="commerceUser">The commerce user.</param>
    public DeleteUserRequest(CommerceUser commerceUser) : base(commerceUser)
    {
    }
  }
}
