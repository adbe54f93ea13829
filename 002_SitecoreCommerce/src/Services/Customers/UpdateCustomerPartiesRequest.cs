/*
 * Carries a customer and the CustomerParty entries to update into the updateCustomerParties
 * pipeline. The caller's list is kept by reference, so later changes to it show through Parties.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class UpdateCustomerPartiesRequest : CustomerRequestWithCustomer
  {
    public UpdateCustomerPartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<CustomerParty> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Parties = parties;
    }

    public IReadOnlyCollection<CustomerParty> Parties { get; set; }
  }
}
