/*
 * Cart header extended with an order identifier and the date of the order.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class OrderHeader : CartBase
  {
    public string OrderID { get; set; }

    public DateTime OrderDate { get; set; }
  }
}
