/*
 * Price condition with an optional start date and end date, each with a nullable flag saying
 * whether that date itself counts.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class DatePriceCondition : PriceCondition
  {
    public DateTime? FromDate { get; set; }

    public bool? FromDateInclusive { get; set; }

    public DateTime? ToDate { get; set; }

    public bool? ToDateInclusive { get; set; }
  }
}
