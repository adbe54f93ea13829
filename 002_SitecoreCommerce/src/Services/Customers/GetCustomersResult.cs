/*
 * Holds the customers the getCustomers pipeline found. The list is created with the result and has
 * no setter, so processors fill it with Add. If nothing is added, callers get an empty list, never
 * null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sitecore.Commerce.Entities.Customers;

namespace Sitecore.Commerce.Services.Customers
{
  /// <summary>
  /// Represents the result returned from the service provider's GetCustomers method.
  /// </summary>
  /// <seealso cref="Sitecore.Commerce.Services.Customers.CustomerResult" />
  public class GetCustomersResult : CustomerResult
  {
    private readonly IList<CommerceCustomer> commerceCustomers = new Collection<CommerceCustomer>();

    /// <summary>
    /// Gets the <see cref="CommerceCustomer"/> objects.
    /// </summary>
    /// <value>
    /// The <see cref="CommerceCustomer"/> objects.
    /// </value>
    public IList<CommerceCustomer> CommerceCustomers
    {
      get
      {
        return this.commerceCustomers;
      }
    }
  }
}
