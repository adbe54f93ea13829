/*
 * Price condition with an optional lowest and highest quantity, each with a nullable flag for
 * whether that bound is included.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class QuantityPriceCondition : PriceCondition
  {
    public decimal? FromQuantity { get; set; }

    public bool? FromQuantityInclusive { get; set; }

    public decimal? ToQuantity { get; set; }

    public bool? ToQuantityInclusive { get; set; }
  }
}
