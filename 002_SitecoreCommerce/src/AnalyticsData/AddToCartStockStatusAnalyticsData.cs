/*
 * Records cart additions whose products are not in stock, as one child record per qualifying line.
 * Initialize takes the cart from the pipeline result when the result has one, and otherwise from
 * the cart-lines request. It turns each request line whose product has a stock status other than
 * InStock into a CartLineStockStatusAnalyticsData. Serialize writes nothing unless there is a cart
 * and at least one such line. Otherwise it writes the cart ID, the shop, the serialized lines, an
 * empty UserId, and the cart after its personal data has been moved to contact storage or removed.
 * Deserialize rebuilds each child line from its own dictionary.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Diagnostics.CodeAnalysis;
  using Sitecore.Diagnostics;
  using Commerce.Entities.Carts;
  using Commerce.Entities.Inventory;
  using Commerce.Pipelines;
  using Commerce.Services.Carts;
  using Commerce.Utils;

  /// <summary>
  /// Carries Analytics data about stock status of products that are added to a cart.
  /// Add the events of this object type for any out of stock or back order item.
  /// </summary>
  public class AddToCartStockStatusAnalyticsData : BaseAnalyticsData
  {
    public string ExternalId { get; set; }

    public string UserId { get; set; }

    public Guid UserIdFacet { get; set; }

    public string ShopName { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "This is a simple data class")]
    public List<CartLineStockStatusAnalyticsData> CartLines { get; set; }

    public Cart Cart { get; set; }


    public override void Initialize(ServicePipelineArgs args)
    {
      base.Initialize(args);
      // The cart in the result is preferred when it is non-null; otherwise the cart in the request
      // is used.
      this.Cart = this.GetCartFromArgs();

      if (this.Cart != null)
      {
        this.ExternalId = this.Cart.ExternalId;
        this.UserId = this.Cart.UserId;
        this.ShopName = this.Cart.ShopName;

        // Lines always come from the request. If the request is not a CartLinesRequest,
        // GetCartLinesFromArgs returns null and the assertion in InitializeCartLineData rejects
        // it.
        this.InitializeCartLineData(this.GetCartLinesFromArgs());
      }
    }

    public override void Serialize(IDictionary<string, object> customValues)
    {
      // CartLines stays null when no line qualified, because InitializeCartLineData only assigns
      // it in that case. Such events produce no custom values at all.
      if (this.CartLines == null || !this.CartLines.Any() || this.Cart == null)
      {
        return;
      }

      // The utility is created for both branches but is only filled and submitted for known
      // visitors.
      using (GDPRUtility utility = new GDPRUtility())
      {
        customValues.Add("CartId", this.Cart.ExternalId);
        customValues.Add("ShopName", this.Cart.ShopName);
        // Each qualifying line becomes its own nested dictionary, built by that line's Serialize.
        customValues.Add("CartLines", this.ReturnCartLinesCustomValues());

        if (!IsAnonymousUser)
        {
          // The value handed to contact storage is the cart's UserId, not this object's UserId
          // property.
          this.UserIdFacet = utility.AddGDPRString(this.Cart.UserId);
          customValues.Add("UserIdFacet", this.UserIdFacet);
          this.UserId = string.Empty;

          this.Cart = this.Cart.ToBaseType<Cart>();
          this.Cart.MoveSensitiveDataToContactFacet(utility);
          utility.Submit();
        }
        else
        {
          this.UserId = string.Empty;
          this.Cart = this.Cart.ToBaseType<Cart>();
          this.Cart.RemoveSensitiveData();
        }

        // The key is written in both branches with an empty value, which keeps Deserialize's
        // mandatory read of UserId satisfied.
        customValues.Add("UserId", this.UserId);
        this.AddEntityToEventDictionary(this.Cart, customValues, "Cart");
      }
    }

    public override void Deserialize(IDictionary<string, object> customValues)
    {
      ExternalId = this.GetMandatoryCustomValueAsObject<string>("CartId", customValues);
      UserId = this.GetMandatoryCustomValueAsObject<string>("UserId", customValues); ;
      ShopName = this.GetMandatoryCustomValueAsObject<string>("ShopName", customValues);

      this.CartLines = new List<CartLineStockStatusAnalyticsData>();
      // The key is required here, and its value must be the list-of-dictionaries shape that
      // ReturnCartLinesCustomValues produces.
      var cartLinesSerializedList = customValues["CartLines"] as List<Dictionary<string, object>>;
      foreach (var customValue in cartLinesSerializedList)
      {
        // Each line object comes from the factory and is then filled from its stored dictionary
        // rather than from pipeline arguments.
        CartLineStockStatusAnalyticsData deserializedCartLine = AnalyticsDataInitializerFactory.Create<CartLineStockStatusAnalyticsData>();
        deserializedCartLine.Deserialize(customValue);

        this.CartLines.Add(deserializedCartLine);
      }

      // The cart is optional on this side, so an event without it deserializes with Cart left
      // null.
      this.Cart = this.GetOptionalCustomValueAsObject<Cart>("Cart", customValues);

      base.Deserialize(customValues);
    }
     
    /// <summary>
    /// Check to see if the was returned in the pipeline args
    /// </summary>
    /// <returns>Updated cart object from sitecore</returns>
    protected virtual Cart GetCartFromArgs()
    {
      if (ServicePipelineArgs.Result is CartResult cartResultObj && cartResultObj.Cart != null)
      {
        return cartResultObj.Cart;
      }

      if (ServicePipelineArgs.Request is CartLinesRequest cartLinesRequest)
      {
        return cartLinesRequest.Cart;
      }

      return null;
    }


    protected virtual IEnumerable<CartLine> GetCartLinesFromArgs()
    {
      if (ServicePipelineArgs.Request is CartLinesRequest cartLinesRequest)
      {
        return cartLinesRequest.Lines;
      }
      return null;
    }

    protected virtual void InitializeCartLineData(IEnumerable<CartLine> cartLines)
    {
      Assert.ArgumentNotNull(cartLines, "cartLines");

      // Null lines are dropped before filtering, and ToList takes a fixed snapshot of the incoming
      // sequence.
      var cartLinesCopy = cartLines.Where(cartline => cartline != null).ToList();

      if (cartLinesCopy.Count > 0)
      {
        // Lines are skipped when the product or its stock status is null. For example, lines with
        // InStock, OutOfStock and no status give one record. The filter is lazy, so Any and the
        // loop below each evaluate it.
        var cartLinesWithStockStatus = cartLinesCopy.Where(cl => cl.Product != null && cl.Product.StockStatus != null && !(cl.Product.StockStatus.Value == StockStatus.InStock.Value));
        if (cartLinesWithStockStatus.Any())
        {
          // CartLines is assigned only when at least one line qualifies; otherwise it keeps its
          // previous value.
          this.CartLines = new List<CartLineStockStatusAnalyticsData>();
          foreach (var cartLine in cartLinesWithStockStatus)
          {
            CartLineStockStatusAnalyticsData stockStatusData = AnalyticsDataInitializerFactory.Create<CartLineStockStatusAnalyticsData>();
            // Each line record receives the same pipeline arguments plus its own cart line.
            stockStatusData.Initialize(this.ServicePipelineArgs,cartLine);
            this.CartLines.Add(stockStatusData);
          }
        }
      }
    }

    protected virtual IEnumerable<IDictionary<string, object>> ReturnCartLinesCustomValues()
    {
      // Serialize calls this only after its guard, so CartLines is non-null and non-empty here,
      // and the null return is not reached from that path.
      if (this.CartLines.Any())
      {
        var cartLines = new List<Dictionary<string, object>>();
        foreach (var cartLine in this.CartLines)
        {
          var cartLineCustomValues = new Dictionary<string, object>();
          cartLine.Serialize(cartLineCustomValues);
          cartLines.Add(cartLineCustomValues);
        }

        return cartLines;
      }

      return null;
    }
  }
}
