namespace Sitecore.Commerce.Entities.Shipping
{
  using System;

  /// <summary>
  /// Defines the shipping option entity.
  /// </summary>
  [Serializable]
  public class ShippingOption : MappedEntity
  {
    /// <summary>
    /// Gets or sets the name of the associated shop.
    /// </summary>
    /// <value>
    /// The name of the shop.
    /// </value>
    public string ShopName { get; set; }

    /// <summary>
    /// Gets or sets the shipping option type.
    /// </summary>
    /// <value>
    /// The shipping option type.
    /// </value>
    public ShippingOptionType ShippingOptionType { get; set; }

    /// <summary>
    /// Gets or sets the option name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the option description.
    /// </summary>
    public string Description { get; set; }
  }
}
