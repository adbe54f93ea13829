/*
 * Plain record linking a shipping option and method to the line items they apply to. It does not
 * derive from Entity, so it carries no extra properties.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [DoNotIndex]
  public class ShippingLookup
  {
    /// <summary>
    /// Starts empty, so items can be added to LineItemIds without assigning a list first.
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
