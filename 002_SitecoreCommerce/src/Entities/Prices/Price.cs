/*
 * Holds an amount with its currency code, a description, a free-text price type and a list of
 * conditions, each of which may carry its own replacement price. ToString renders amount and code
 * in a culture-independent form, and RemoveAllProperties extends the inherited cleanup to the
 * condition list.
 */
namespace Sitecore.Commerce.Entities.Prices
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;

  /// <summary>
  /// Defines a price.
  /// </summary>
  [Serializable]
  public class Price : Entity
  {
    /// <summary>
    /// Starts empty and the Conditions setter refuses null, so the list is always present.
    /// </summary>
    private List<PriceCondition> conditions = new List<PriceCondition>();

    /// <summary>
    /// Initializes a new instance of the <see cref="Price"/> class.
    /// </summary>
    public Price()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Price"/> class.
    /// </summary>
    /// <param name="amount">The amount.</param>
    /// <param name="currency">The currency.</param>
    public Price(decimal amount, string currency) : this()

    {
      // The parameterless constructor runs first and the field initializer has already given
      // Conditions its empty list, so only amount and currency are set here.
      this.Amount = amount;
      this.CurrencyCode = currency;
    }

    /// <summary>
    /// Gets or sets the amount of the price.
    /// </summary>
    /// <value>
    /// The amount.
    /// </value>
    public decimal Amount { get; set; }

    /// <summary>
    /// Gets or sets the list of conditions that apply to this price.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Setter is required for desired functionality.")]
    public List<PriceCondition> Conditions 
    {
      get
      {
        return this.conditions;
      }

      set
      {
        Sitecore.Diagnostics.Assert.ArgumentNotNull(value, nameof(value));
        this.conditions = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the currency code for the amount.
    /// </summary>
    public string CurrencyCode { get; set; }

    /// <summary>
    /// Gets or sets the price description
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the type of the price. For instance, 'base', 'MSRP', 'commodity', 'shipping', 'freight', etc...
    /// </summary>
    public string PriceType { get; set; }


    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // Invariant culture with the n format gives group separators and two decimals whatever the
      // server locale: Amount 1234.5 with CurrencyCode "USD" gives "1,234.50 USD", and a null code
      // leaves a trailing space.
      return string.Format(CultureInfo.InvariantCulture, "{0:n} {1}", this.Amount, this.CurrencyCode);
    }

    public override void RemoveAllProperties()
    {
      // The inherited cleanup runs before the Conditions list goes to the collection helper.
      base.RemoveAllProperties();

      this.RemoveCollectionProperties(this.Conditions);
    }
  }
}
