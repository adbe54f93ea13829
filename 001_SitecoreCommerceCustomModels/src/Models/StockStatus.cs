/*
 * A product's stock status, as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class StockStatus : EnumType<StockStatus>
  {
    public StockStatus()
    {
    }

    public StockStatus(int value, string name) : base(value, name)
    {
    }
  }
}
