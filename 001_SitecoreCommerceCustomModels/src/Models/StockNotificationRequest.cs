/*
 * Asks to be told when a product is back in stock at a shop, and clears extra properties on the
 * request and its product.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class StockNotificationRequest : Entity
  {
    private InventoryProduct _product;

    /// <summary>
    /// The parameterless form starts with a new empty product and an empty shop name and interest
    /// date.
    /// </summary>
    public StockNotificationRequest() : this(new InventoryProduct(), string.Empty, string.Empty)
    {
    }

    public StockNotificationRequest(InventoryProduct product, string shopName, string interestDate)
    {
      Assert.ArgumentNotNull(product, nameof(product));
      Assert.ArgumentNotNull(shopName, nameof(shopName));

      this.Product = product;
      this.ShopName = shopName;
      this.InterestDate = interestDate;
      // Location is always left null here; callers set it afterwards.
      this.Location = null;
    }

    public InventoryProduct Product
    {
      get
      {
        return this._product;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this._product = value;
      }
    }

    public string ShopName { get; set; }

    public string Location { get; set; }

    public string InterestDate { get; set; }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // The product's own dictionary is reset after this request's.
      this.RemoveAllPropertiesFromEntity(this.Product);
    }
  }
}
