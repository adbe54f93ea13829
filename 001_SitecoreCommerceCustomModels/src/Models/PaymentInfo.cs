/*
 * How a cart is paid, as captured for analytics: the paying party and the payment method.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class PaymentInfo : MappedEntity
  {
    public string PartyID { get; set; }

    public string PaymentMethodID { get; set; }
  }
}
