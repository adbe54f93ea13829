/*
 * A payment method kept on a customer, as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CustomerPaymentInfo : MappedEntity
  {
    public string PartyID { get; set; }

    public string PaymentMethodID { get; set; }
  }
}
