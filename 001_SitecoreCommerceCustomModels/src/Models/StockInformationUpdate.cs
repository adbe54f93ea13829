/*
 * Records stock changes for one product across locations. Clearing extra properties runs from the
 * update to its product and then to every location entry.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class StockInformationUpdate : Entity
  {
    /// <summary>
    /// Starts as an empty list, so the getter returns a list even before any assignment.
    /// </summary>
    private List<StockInformationUpdateLocation> _stockInformationUpdateLocations = new List<StockInformationUpdateLocation>();

    public InventoryProduct Product { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public List<StockInformationUpdateLocation> StockInformationUpdateLocations
    {
      get
      {
        return this._stockInformationUpdateLocations;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this._stockInformationUpdateLocations = value;
      }
    }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // Product may be null and the helper then skips it; the location list is walked item by
      // item.
      this.RemoveAllPropertiesFromEntity(this.Product);

      this.RemoveCollectionProperties(this.StockInformationUpdateLocations);
    }
  }
}
