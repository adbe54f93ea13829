/*
 * Records one cart line for analytics. Initialize copies the product id, quantity, price text and
 * product name from a cart line and keeps a base-type CartLine. Serialize writes the four scalar
 * values, then passes the CartLine to the base class, which uses a setting to decide whether it
 * goes under "CartLine", "Custom" or both. Deserialize reads the scalars as mandatory values and
 * the CartLine as optional, and DeserializeFromBson reads the same keys from a dynamic document.
 */
namespace Sitecore.Commerce.AnalyticsData
{
  using Newtonsoft.Json;
  using Sitecore.Commerce.Entities.Carts;
  using Sitecore.Commerce.Pipelines;
  using System.Collections.Generic;

  /// <summary>
  /// Defines the cart line analytics data.
  /// </summary>
  public class CartLineAnalyticsData : BaseAnalyticsData
  {
    /// <summary>
    /// Gets or sets the product identifier.
    /// </summary>
    /// <value>
    /// The product identifier.
    /// </value>
    public string ProductId { get; set; }

    /// <summary>
    /// Gets or sets the quantity.
    /// </summary>
    /// <value>
    /// The quantity.
    /// </value>
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the price.
    /// </summary>
    /// <value>
    /// The <see cref="Sitecore.Commerce.Entities.Money"/> price.
    /// </value>
    public string Price { get; set; }

    /// <summary>
    /// Gets or sets the name of the product.
    /// </summary>
    /// <value>
    /// The name of the product.
    /// </value>
    public string ProductName { get; set; }

    /// <summary>
    /// Gets or sets the cart line.
    /// </summary>
    /// <value>
    /// The cart line.
    /// </value>
    public CartLine CartLine { get; set; }

    /// <summary>
    /// Initializes the specified args.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <param name="cartLine">The cart line.</param>
    public virtual void Initialize(ServicePipelineArgs args, CartLine cartLine)
    {
      // Calls the single-argument Initialize so the pipeline args are stored before the line is
      // copied.
      this.Initialize(args);

      // The stored CartLine is the converted base-type value with RemoveAllProperties applied; the
      // scalar fields below are still read from the original cartLine argument.
      this.CartLine = cartLine.ToBaseType<CartLine>();
      this.CartLine.RemoveAllProperties();

      // When Product is null, ProductId, Price and ProductName stay null, while Quantity is still
      // set.
      this.ProductId = cartLine.Product?.ProductId;
      this.Quantity = cartLine.Quantity;
      this.Price = cartLine.Product?.Price != null ? cartLine.Product.Price.ToString() : null;
      this.ProductName = cartLine.Product?.ProductName;
    }

    /// <summary>
    /// Serializes the CartLineAnalyticsData into the specified custom values dictionary.
    /// </summary>
    /// <param name="customValues">The custom values.</param>
    public override void Serialize(IDictionary<string, object> customValues)
    {
      customValues.Add("Product", this.ProductId);
      customValues.Add("Quantity", this.Quantity);
      customValues.Add("Price", this.Price != null ? this.Price.ToString() : null);
      customValues.Add("ProductName", this.ProductName);

      // The "CartLine" key is written only when the setting includes base properties.
      this.AddEntityToEventDictionary(this.CartLine, customValues, "CartLine");
    }

    /// <summary>
    /// Deserializes the specified custom values into the <see cref="CartLineAnalyticsData" />.
    /// </summary>
    /// <param name="customValues">The custom values.</param>
    public override void Deserialize(IDictionary<string, object> customValues)
    {
      this.ProductId = this.GetMandatoryCustomValueAsObject<string>("Product", customValues);
      this.Quantity = this.GetMandatoryCustomValueAsDecimal("Quantity", customValues);
      this.ProductName = this.GetMandatoryCustomValueAsObject<string>("ProductName", customValues);
      this.Price = this.GetMandatoryCustomValueAsObject<string>("Price", customValues);
      // Read as optional because Serialize may omit this key; a missing key or a null value gives
      // null without logging.
      this.CartLine = this.GetOptionalCustomValueAsObject<CartLine>("CartLine", customValues);
    }

    /// <summary>
    /// Indexes a dynamic document by the same keys Serialize writes; the string fields use "as
    /// string", so a value that is not a string becomes null instead of throwing.
    /// </summary>
    internal void DeserializeFromBson(dynamic cartLineCustomValue)
    {
      this.ProductId = cartLineCustomValue["Product"] as string;
      this.Price = cartLineCustomValue["Price"] as string;
      this.ProductName = cartLineCustomValue["ProductName"] as string;

      var quantityValue = cartLineCustomValue["Quantity"];
      // Quantity is taken from the _v member of the stored value and cast to decimal before it is
      // assigned to the decimal property.
      this.Quantity = (decimal)quantityValue._v;
      var serializedCartLine = cartLineCustomValue["CartLine"];

      // The stored CartLine entry is turned into text and parsed as JSON into a new CartLine.
      this.CartLine = JsonConvert.DeserializeObject<CartLine>(serializedCartLine.ToString());
    }
  }
}
