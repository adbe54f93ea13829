/*
 * Contact facet holding the sensitive values of customers' payment methods, registered as GDPRConnectCustomerPaymentInfoList.
 * AddPayment keeps a copy of the values under a new Id and returns it.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using Sitecore.Commerce.Entities.Customers;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCustomerPaymentInfoList : Facet
  {
    public List<GDPRCustomerPaymentInfo> Payments { get; set; } = new List<GDPRCustomerPaymentInfo>();

    public Guid AddPayment(CustomerPaymentInfo payment)
    {
      var entry = new GDPRCustomerPaymentInfo { Id = Guid.NewGuid(), PartyID = payment.PartyID, PaymentMethodID = payment.PaymentMethodID };
      this.Payments.Add(entry);
      return entry.Id;
    }
  }
}
