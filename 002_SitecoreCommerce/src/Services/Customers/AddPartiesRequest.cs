/*
 * Carries a customer and the Party entries to add to it into the addParties pipeline. The base
 * constructor rejects a null customer, and this constructor rejects a null list.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class AddPartiesRequest : CustomerRequestWithCustomer
  {
    public AddPartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<Party> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Parties = parties;
    }

    public IReadOnlyCollection<Party> Parties { get; set; }
  }
}
