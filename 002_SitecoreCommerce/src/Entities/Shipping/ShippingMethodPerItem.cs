/*
 * Ties one line id to the shipping methods available for it, each a ShippingMethod with shop,
 * name, description and option id. RemoveAllProperties extends the inherited cleanup to that list.
 */
namespace Sitecore.Commerce.Entities.Shipping
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines a shipping method per item entity
  /// </summary>
  public class ShippingMethodPerItem : Entity
  {
    /// <summary>
    /// The shipping methods
    /// </summary>
    private List<ShippingMethod> shippingMethods = new List<ShippingMethod>();

    /// <summary>
    /// Gets or sets the line identifier.
    /// </summary>
    /// <value>
    /// The line identifier.
    /// </value>
    public string LineId { get; set; }

    /// <summary>
    /// Gets or sets the shipping methods.
    /// </summary>
    /// <value>
    /// The shipping methods.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public List<ShippingMethod> ShippingMethods 
    {
      get
      {
        return this.shippingMethods;
      }

      set
      {
        // Null is refused and the field starts empty, so ShippingMethods always yields a list,
        // shared with whoever assigned it.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.shippingMethods = value;
      }
    }

    /// <summary>
    /// The remove all properties.
    /// </summary>
    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // The list is handed on after the inherited cleanup, possibly empty but never null.
      this.RemoveCollectionProperties(this.ShippingMethods);
    }
  }
}
