/*
 * Holds the filters that GetCustomersRequest carries into the getCustomers pipeline: customer and
 * user external IDs, disabled state, name and shop. Both ID lists start as empty sequences, so a
 * new instance never hands out a null list.
 */
using System.Collections.Generic;
using System.Linq;
using Sitecore.Commerce.Entities;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class CustomerSearchCriteria : Entity
  {
    private IEnumerable<string> externalIDs = Enumerable.Empty<string>();

    private IEnumerable<string> externalUserIDs = Enumerable.Empty<string>();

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

    public IEnumerable<string> ExternalUserIDs
    {
      get { return this.externalUserIDs; }
      set
      {
        Assert.IsNotNull(value, typeof(IEnumerable<string>));
        this.externalUserIDs = value;
      }
    }
    /// <summary>
    /// Three states: true, false, or null when left unset.
    /// </summary>
    public bool? IsDisabled { get; set; }

    public string Name { get; set; }

    public string ShopName { get; set; }
  }
}
