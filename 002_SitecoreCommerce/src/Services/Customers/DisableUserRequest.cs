using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's DisableUser method.
  /// </summary>
  public class DisableUserRequest : UserRequestWithUser
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DisableUserRequest"/> class.
    /// </summary>
    /// <param name="commerceUser">The commerce user.</param>
    public DisableUserRequest(CommerceUser commerceUser) : base(commerceUser)
    {
    }

    /// <summary>
    /// Gets or sets the comment.
    /// </summary>
    /// <value>
    /// The comment.
    /// </value>
    public string Comment { get; set; }
  }
}
