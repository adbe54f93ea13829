/*
 * Mapped entity naming a payment method within a shop and pointing to its payment option by
 * identifier.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class PaymentMethod : MappedEntity
  {
    public string ShopName { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string PaymentOptionId { get; set; }
  }
}
