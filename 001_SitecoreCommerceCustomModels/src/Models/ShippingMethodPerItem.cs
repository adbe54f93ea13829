/*
 * Groups the shipping methods open to one line, and clears the extra properties of the group and
 * of each method in one call.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [DoNotIndex]
  public class ShippingMethodPerItem : Entity
  {
    /// <summary>
    /// Starts as an empty list, so the getter returns a list before any assignment.
    /// </summary>
    private List<ShippingMethod> shippingMethods = new List<ShippingMethod>();

    public string LineId { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality and serialization into xDB.")]
    public List<ShippingMethod> ShippingMethods
    {
      get
      {
        return this.shippingMethods;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this.shippingMethods = value;
      }
    }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // The base call resets this object's own properties; then each method is reset in turn.
      this.RemoveCollectionProperties(this.ShippingMethods);
    }
  }
}
