using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's UpdateUser method.
  /// </summary>
  public class UpdateUserRequest : UserRequestWithUser
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserRequest"/> class.
    /// </summary>
    /// <param name="commerceUser">The commerce user.</param>
    public UpdateUserRequest(CommerceUser commerceUser) : base(commerceUser)
    {
    }
  }
}
