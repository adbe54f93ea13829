/*
 * Holds the filters that GetUsersRequest carries into the getUsers pipeline: user and customer
 * external IDs, user name, email, disabled state and shop. Both ID lists start as empty sequences
 * rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Entities;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class UserSearchCriteria : Entity
  {
    private IEnumerable<string> externalIDs = Enumerable.Empty<string>();

    private IEnumerable<string> externalCustomerIDs = Enumerable.Empty<string>();

    public IEnumerable<string> ExternalIDs
    {
      get { return this.externalIDs; }
      set
      {
        // Assigning null throws; to clear this filter, assign an empty sequence.
        Assert.IsNotNull(value, typeof(IEnumerable<string>));
        this.externalIDs = value;
      }
    }
    public string UserName { get; set; }

    public string Email { get; set; }

    public IEnumerable<string> ExternalCustomerIDs
    {
      get { return this.externalCustomerIDs; }
      set
      {
        Assert.IsNotNull(value, typeof(IEnumerable<string>));
        this.externalCustomerIDs = value;
      }
    }
    /// <summary>
    /// Three states: true, false, or null when left unset.
    /// </summary>
    public bool? IsDisabled { get; set; }

    public string ShopName { get; set; }
  }
}
