namespace Sitecore.Commerce.Entities.Prices
{
  using System;

  /// <summary>
  /// Defines a price condition.
  /// </summary>
  [Serializable]
  public class PriceCondition : Entity
  {
    /// <summary>
    /// Gets or sets type of the price condition.
    /// </summary>
    /// <value>
    /// The type of the price condition.
    /// </value>
    public string ConditionType { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the operator.
    /// </summary>
    /// <value>
    /// The operator.
    /// </value>
    public string Operator { get; set; }

    /// <summary>
    /// Gets or sets the sequence.
    /// </summary>
    /// <value>
    /// The sequence.
    /// </value>
    public int Sequence { get; set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>
    /// The value.
    /// </value>
    public string Value { get; set; }

    /// <summary>
    /// Gets or sets the new price if the condition applies.
    /// </summary>
    public decimal? Price { get; set; }
  }
}
