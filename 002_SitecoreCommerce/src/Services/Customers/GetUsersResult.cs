/*
 * Holds the users the getUsers pipeline found, in a Collection created with the result and exposed
 * without a setter. Processors add to it, and callers always get a list, empty if nothing was
 * added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's GetUsers method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.UserResult" />
  public class GetUsersResult : UserResult
  {
    private readonly IList<CommerceUser> commerceUsers = new Collection<CommerceUser>();

    /// <summary>
    /// Gets the  <see cref="CommerceUser">CommerceUsers</see>.
    /// </summary>
    /// <value>
    /// The  <see cref="CommerceUser">CommerceUsers</see>.
    /// </value>
    public IList<CommerceUser> CommerceUsers
    {
      get
      {
        return this.commerceUsers;
      }
    }
  }
}
