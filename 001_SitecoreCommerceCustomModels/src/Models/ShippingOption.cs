/*
 * Mapped entity describing a shipping option in a shop: its kind as a ShippingOptionType, plus a
 * name and description.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class ShippingOption : MappedEntity
  {
    public string ShopName { get; set; }

    public ShippingOptionType ShippingOptionType { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }
  }
}
