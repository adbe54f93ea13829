/*
 * Carries a customer and the Party entries to remove into the removeParties pipeline, which
 * returns a plain CustomerResult. A null list or a null customer fails the constructor.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class RemovePartiesRequest : CustomerRequestWithCustomer
  {
    public RemovePartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<Party> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Parties = parties;
    }

    public IReadOnlyCollection<Party> Parties { get; set; }
  }
}
