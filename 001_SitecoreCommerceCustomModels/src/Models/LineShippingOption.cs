/*
 * Ties one line identifier to a list of shipping options, and clears the extra properties of the
 * entity and of each option in one call.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class LineShippingOption : Entity
  {
    /// <summary>
    /// Starts as an empty list, so ShippingOptions returns a list before any caller assigns one.
    /// </summary>
    private List<ShippingOption> _shippingPreference = new List<ShippingOption>();

    public LineShippingOption()
    {
    }

    public string LineId { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public List<ShippingOption> ShippingOptions
    {
      get
      {
        return this._shippingPreference;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this._shippingPreference = value;
      }
    }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // The base call resets this entity's own dictionary first; then each option resets its own.
      this.RemoveCollectionProperties(this.ShippingOptions);
    }
  }
}
