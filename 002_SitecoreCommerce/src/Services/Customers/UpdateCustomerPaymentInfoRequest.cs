/*
 * Carries a customer and the CustomerPaymentInfo entries to update into the
 * updateCustomerPaymentInfo pipeline. The constructor's list argument, named parties, is stored in
 * Payments. Null is rejected; an empty list is not.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class UpdateCustomerPaymentInfoRequest : CustomerRequestWithCustomer
  {
    public UpdateCustomerPaymentInfoRequest(Entities.Customers.CommerceCustomer commerceCustomer, List<CustomerPaymentInfo> parties) : base(commerceCustomer)
    {
      Assert.ArgumentNotNull(parties, "parties");
      this.Payments = parties;
    }

    public IReadOnlyCollection<CustomerPaymentInfo> Payments { get; set; }
  }
}
