/*
 * Stock count and optional availability date for a product at one location.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class StockInformationUpdateLocation : Entity
  {
    public string Location { get; set; }

    public DateTime? AvailabilityDate { get; set; }

    public double? Count { get; set; }
  }
}
