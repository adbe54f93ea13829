/*
 * A price as captured for analytics, the copy of Entities.Prices.Price: amount, currency code,
 * description, price type and conditions. ToString renders amount and code culture-independently.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class Price : Entity
  {
    /// <summary>
    /// Starts as an empty list, so a new price never returns null from Conditions, and the setter
    /// below refuses null.
    /// </summary>
    private List<PriceCondition> conditions = new List<PriceCondition>();

    public decimal Amount { get; set; }

    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public List<PriceCondition> Conditions
    {
      get
      {
        return this.conditions;
      }

      set
      {
        Assert.ArgumentNotNull(value, nameof(value));
        this.conditions = value;
      }
    }

    public string CurrencyCode { get; set; }

    public string Description { get; set; }

    public string PriceType { get; set; }

    public override string ToString()
    {
      // The "n" format in the invariant culture adds thousands separators and two decimals, so an
      // Amount of 1234.5 with CurrencyCode "USD" gives "1,234.50 USD".
      return string.Format(CultureInfo.InvariantCulture, "{0:n} {1}", this.Amount, this.CurrencyCode);
    }

    public override void RemoveAllProperties()
    {
      base.RemoveAllProperties();
      // Runs after the base call, so the base class's properties are handled first and then the
      // list of conditions.
      this.RemoveCollectionProperties(this.Conditions);
    }
  }
}
