/*
 * Plain holder, neither an entity nor marked serializable, that pairs a shipping option id and a
 * method id with the line item ids they cover.
 */
namespace Sitecore.Commerce.Entities.Shipping
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Defines the lookup information.
  /// </summary>
  /// <remarks>Only used to support legacy applications that calculate shipping information using provider methods.</remarks>
  public class ShippingLookup
  {
    /// <summary>
    /// Used to hold reference to the line item ids associated with the lookup
    /// </summary>
    private List<string> lineItemIds = new List<string>();

    /// <summary>
    /// Gets or sets the line ids of the shipping option.
    /// </summary>
    public string OptionId { get; set; }

    /// <summary>
    /// Gets or sets the line id of the shipping method.
    /// </summary>
    public string MethodId { get; set; }

    /// <summary>
    /// Gets or sets the line item id.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required behaviour.")]
    public List<string> LineItemIds
    {
      get
      {
        return this.lineItemIds;
      }

      set
      {
        // LineItemIds starts empty and null is refused, so it is never null; duplicate ids are not
        // checked, and the list given is stored by reference.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.lineItemIds = value;
      }
    }
  }
}
