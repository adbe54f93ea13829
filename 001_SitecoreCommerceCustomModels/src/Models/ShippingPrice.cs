/*
 * Price tied to a shipping option and method and to the line items it covers.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [DoNotIndex]
  public class ShippingPrice : Price
  {
    /// <summary>
    /// Starts empty, so LineItemIds returns a list before any assignment.
    /// </summary>
    private List<string> lineItemIds = new List<string>();

    public string OptionId { get; set; }

    public string MethodId { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Required behaviour.")]
    public List<string> LineItemIds
    {
      get
      {
        return this.lineItemIds;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this.lineItemIds = value;
      }
    }
  }
}
