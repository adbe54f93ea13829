/*
 * Ties one line id to the shipping options offered for that line, kept in a list that is never
 * null.
 */
namespace Sitecore.Commerce.Entities.Shipping
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a line shipping option entity
  /// </summary>
  [Serializable]
  public class LineShippingOption : Entity
  {
    /// <summary>
    /// Backs ShippingOptions and starts as an empty list.
    /// </summary>
    private List<ShippingOption> _shippingPreference = new List<ShippingOption>();

    /// <summary>
    /// Gets or sets the line identifier.
    /// </summary>
    /// <value>
    /// The line identifier.
    /// </value>
    public string LineId { get; set; }

    /// <summary>
    /// Gets or sets the shipping options.
    /// </summary>
    /// <value>
    /// The shipping options.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public List<ShippingOption> ShippingOptions
    {
      get
      {
        return this._shippingPreference;
      }
      set
      {
        // Null is refused, so readers can iterate without a check; the list is stored by
        // reference, and RemoveAllProperties hands this same list to the collection helper.
        Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this._shippingPreference = value;
      }
    }

    /// <summary>
    /// Removes all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      this.RemoveCollectionProperties(this.ShippingOptions);
    }
  }
}
