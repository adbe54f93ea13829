/*
 * Carries a UserSearchCriteria into the getUsers pipeline. The parameterless constructor supplies
 * a new criteria object with empty ID lists and all other filters null. The other constructor
 * rejects a null criteria argument.
 */
namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the request object passed into the service provider's GetUsers method.
  /// </summary>
  public class GetUsersRequest : UserRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="GetUsersRequest"/> class.
    /// </summary>
    public GetUsersRequest()
    {
      this.UserSearchCriteria = new UserSearchCriteria();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetUsersRequest"/> class.
    /// </summary>
    /// <param name="userSearchCriteria">The user search criteria.</param>
    public GetUsersRequest(UserSearchCriteria userSearchCriteria)
    {
      Sitecore.Diagnostics.Assert.ArgumentNotNull(userSearchCriteria, "searchUsers");
      // Only construction is checked; the public setter accepts any later value, including null.
      this.UserSearchCriteria = userSearchCriteria;
    }

    /// <summary>
    /// Gets or sets the user search criteria.
    /// </summary>
    /// <value>
    /// The user search criteria.
    /// </value>
    public UserSearchCriteria UserSearchCriteria { get; set; }
  }
}
