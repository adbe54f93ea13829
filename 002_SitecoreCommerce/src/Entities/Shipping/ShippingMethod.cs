namespace Sitecore.Commerce.Entities.Shipping
{
  using System;

  /// <summary>
  /// Defines the shipping method information.
  /// </summary>
  [Serializable]
  public class ShippingMethod : MappedEntity
  {
    /// <summary>
    /// Gets or sets the name of the associated shop.
    /// </summary>
    /// <value>
    /// The name of the shop.
    /// </value>
    public string ShopName { get; set; }

    /// <summary>
    /// Gets or sets the shipping method name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the shipping method description.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the shipping option identifier.
    /// </summary>
    /// <value>
    /// The shipping option identifier.
    /// </value>
    public string ShippingOptionId { get; set; }
  }
}
