/*
 * Base for user requests that act on one CommerceUser: update, delete, enable and disable. The
 * user is checked for null once, in the constructor, and kept in a readonly field with no setter.
 * So the request refers to the same user object for its whole lifetime.
 */
using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents a user request with the commerce user as a property.
  /// </summary>
  public abstract class UserRequestWithUser : UserRequest
  {
    private readonly CommerceUser commerceUser;

    /// <summary>
    /// Initializes a new instance of the <see cref="UserRequestWithUser"/> class.
    /// </summary>
    /// <param name="commerceUser">The commerce user.</param>
    protected UserRequestWithUser(CommerceUser commerceUser)
    {
      Diagnostics.Assert.ArgumentNotNull(commerceUser, "commerceUser");
      this.commerceUser = commerceUser;
    }
    /// <summary>
    /// Gets the commerce user.
    /// </summary>
    /// <value>
    /// The commerce user.
    /// </value>
    public CommerceUser CommerceUser
    {
      get
      {
        return this.commerceUser;
      }
    }
  }
}
