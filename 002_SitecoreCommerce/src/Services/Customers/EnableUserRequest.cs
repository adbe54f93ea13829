/*
 * Carries the user to re-enable into the enableUser pipeline, with an optional Comment.
 * UserRequestWithUser rejects a null user and fixes it at construction.
 */
using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  public class EnableUserRequest : UserRequestWithUser
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="EnableUserRequest"/> class.
    /// </summary>
    /// <param name="commerceUser">The commerce user.</param>
    public EnableUserRequest(CommerceUser commerceUser) : base(commerceUser)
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
