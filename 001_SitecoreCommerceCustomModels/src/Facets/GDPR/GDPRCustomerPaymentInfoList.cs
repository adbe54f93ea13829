/*
 * Contact facet holding the sensitive values of a customer's payment methods, registered as GDPRConnectCustomerPaymentInfoList.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCustomerPaymentInfoList : Facet
  {
    public List<GDPRCustomerPaymentInfo> Payments { get; set; } = new List<GDPRCustomerPaymentInfo>();
  }
}
