/*
 * A party named on a cart, such as its buyer or accounting customer, as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class CartParty : MappedEntity
  {
    public string PartyID { get; set; }

    public string Name { get; set; }
  }
}
