/*
 * Carries a customer and the CustomerParty entries to remove from it into the
 * removeCustomerParties pipeline, whose result is a CustomerPartiesResult. A null list is
 * rejected; an empty one is accepted.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class RemoveCustomerPartiesRequest : CustomerRequestWithCustomer
  {
    public RemoveCustomerPartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<CustomerParty> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Parties = parties;
    }

    public IReadOnlyCollection<CustomerParty> Parties { get; set; }
  }
}
