/*
 * A condition on a price as captured for analytics, the copy of Entities.Prices.PriceCondition.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class PriceCondition : Entity
  {
    public string ConditionType { get; set; }

    public string Description { get; set; }

    public string Operator { get; set; }

    public int Sequence { get; set; }

    public string Value { get; set; }

    public decimal? Price { get; set; }
  }
}
