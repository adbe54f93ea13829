/*
 * Identifies the user the getUser pipeline should return, by UserName or by ExternalId. The
 * parameterless constructor leaves both null. Neither property checks what is assigned later.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's GetUser method.
  /// </summary>
  public class GetUserRequest : UserRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetUserRequest"/> class.
    /// </summary>
    public GetUserRequest()
    {
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="GetUserRequest"/> class.
    /// </summary>
    /// <param name="userName">The user name.</param>
    public GetUserRequest(string userName)
    {
      // Only null is rejected here; an empty name is accepted and stored.
      Assert.ArgumentNotNull(userName, "userName");
      this.UserName = userName;
    }
    /// <summary>
    /// Gets or sets the name of the user to get.
    /// </summary>
    /// <value>
    /// The name of the user to get.
    /// </value>
    public string UserName { get; set; }

    /// <summary>
    /// Gets or sets the ID of the external.
    /// </summary>
    /// <value>
    /// The user's ID external profile system.
    /// </value>
    public string ExternalId { get; set; }
  }
}
