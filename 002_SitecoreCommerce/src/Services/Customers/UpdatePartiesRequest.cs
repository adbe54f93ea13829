/*
 * Carries a customer and the Party entries to update into the updateParties pipeline, which
 * returns a plain CustomerResult with no parties in it. A null list or a null customer fails
 * construction.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class UpdatePartiesRequest : CustomerRequestWithCustomer
  {
    public UpdatePartiesRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<Party> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Parties = parties;
    }

    public IReadOnlyCollection<Party> Parties { get; set; }
  }
}
