/*
 * Mapped entity naming a shipping method within a shop and linking it to its shipping option by
 * identifier.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class ShippingMethod : MappedEntity
  {
    public string ShopName { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string ShippingOptionId { get; set; }
  }
}
