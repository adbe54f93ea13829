/*
 * The sensitive values of a customer's payment method kept in the contact's GDPR list, found again by its Id.
 */
namespace Sitecore.Commerce.CustomModels.Facets.GDPR
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class GDPRCustomerPaymentInfo
  {
    public Guid Id { get; set; }

    public string PartyID { get; set; }

    public string PaymentMethodID { get; set; }
  }
}
