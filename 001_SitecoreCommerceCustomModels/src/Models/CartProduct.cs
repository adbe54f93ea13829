/*
 * Describes one cart line's product, with its price, stock status and dates and lists of
 * adjustments and options. Clearing extra properties runs from the line itself to its price and
 * then to every adjustment and option. A child entity added here needs a matching call in
 * RemoveAllProperties.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CartProduct : Entity
  {
    /// <summary>
    /// Both lists start empty, so Adjustments and Options return a list before any assignment.
    /// </summary>
    private List<CartAdjustment> adjustments = new List<CartAdjustment>();

    private List<CartOption> options = new List<CartOption>();

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public List<CartAdjustment> Adjustments
    {
      get
      {
        return this.adjustments;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this.adjustments = value;
      }
    }

    public int LineNumber { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public List<CartOption> Options
    {
      get
      {
        return this.options;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this.options = value;
      }
    }

    public string ProductId { get; set; }

    public Price Price { get; set; }

    public Guid SitecoreProductItemId { get; set; }

    public StockStatus StockStatus { get; set; }

    public DateTime? InStockDate { get; set; }

    public DateTime? ShippingDate { get; set; }

    public string ProductName { get; set; }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();

      // Price may be null, and the helper then skips it.
      this.RemoveAllPropertiesFromEntity(this.Price);
      // An empty list returns at once without looping.
      this.RemoveCollectionProperties(this.Adjustments);
      this.RemoveCollectionProperties(this.Options);
    }
  }
}
