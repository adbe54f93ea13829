/*
 * Mapped entity describing a payment option in a shop, with its kind given as a PaymentOptionType.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class PaymentOption : MappedEntity
  {
    public string ShopName { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public PaymentOptionType PaymentOptionType { get; set; }
  }
}
