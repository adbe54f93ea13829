/*
 * Entity for an adjustment on a cart line, flagged as a charge or not, with an amount, a
 * percentage and a description.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CartAdjustment : Entity
  {
    public decimal Amount { get; set; }

    public string Description { get; set; }

    public bool IsCharge { get; set; }

    public int LineNumber { get; set; }

    public float Percentage { get; set; }
  }
}
