/*
 * A Price that also records which shipping option and method it belongs to and the line item ids
 * it covers; amount, currency, conditions and the invariant-culture ToString come from Price.
 */
namespace Sitecore.Commerce.Entities.Shipping
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.Commerce.Entities.Prices;

  /// <summary>
  /// Defines a shipping price entity.
  /// </summary>
  /// <remarks>Used to store the shipping cost information.</remarks>
  public class ShippingPrice : Price
  {
    /// <summary>
    /// The line items
    /// </summary>
    private List<string> lineItemIds = new List<string>();

    /// <summary>
    /// Gets or sets the shipping option identifier.
    /// </summary>
    /// <value>
    /// The shipping option identifier.
    /// </value>
    public string OptionId { get; set; }

    /// <summary>
    /// Gets or sets the shipping method identifier.
    /// </summary>
    /// <value>
    /// The shipping method identifier.
    /// </value>
    public string MethodId { get; set; }

    /// <summary>
    /// Gets or sets the line item ids associated with the price.
    /// </summary>
    /// <value>
    /// The line item ids.
    /// </value>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required behaviour.")]
    public List<string> LineItemIds
    {
      get
      {
        return this.lineItemIds;
      }

      set
      {
        // LineItemIds starts empty and null is refused, so it is always a list; the caller's list
        // is kept by reference, so edits by either side are seen by both.
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.lineItemIds = value;
      }
    } 
  }
}
