namespace Sitecore.Commerce.Entities.Prices
{
  using System;

  /// <summary>
  /// Defines price condition based on a date interval.
  /// </summary>
  [Serializable]
  public class DatePriceCondition: PriceCondition
  {
    /// <summary>
    /// Gets or sets the date from which this condition is effective.
    /// </summary>
    /// <value>
    /// The date from which this condition is effective.
    /// </value>
    public DateTime? FromDate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether FromDate value is inclusive i.e. the date to which the condition applies is greater than or.
    ///  EQUAL to the FromDate value.
    /// A value of False indicates that the condition applies to a date GREATER THAN the Date in FromDate.
    /// Null means no fromDate check is performed.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [from date inclusive]; otherwise, <c>false</c>.
    /// </value>
    public bool? FromDateInclusive { get; set; }

    /// <summary>
    /// Gets or sets the end date until which this condition is effective.
    /// </summary>
    /// <value>
    /// The to date.
    /// </value>
    public DateTime? ToDate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether ToDate value is inclusive i.e. the date to which the condition applies is less than or EQUAL 
    /// to the ToDate value.
    /// A value of False indicates that the condition applies to a date LESS THAN the Date in ToDate.
    /// </summary>
    /// <value>
    ///   <c>true</c> if [to date inclusive]; otherwise, <c>false</c>.
    /// </value>
    public bool? ToDateInclusive { get; set; }
  }
}
