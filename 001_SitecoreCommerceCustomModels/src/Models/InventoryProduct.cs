/*
 * Entity holding just a product identifier for stock records.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class InventoryProduct : Entity
  {
    public string ProductId { get; set; }
  }
}
