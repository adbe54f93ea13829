/*
 * A cart, line or order total as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class Total : Entity
  {
    public decimal Amount { get; set; }

    public string CurrencyCode { get; set; }

    public string Description { get; set; }
  }
}
