/*
 * A customer's loyalty card as captured for analytics: its number, owner, shop, programs and points.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class LoyaltyCard : MappedEntity
  {
    public string CardNumber { get; set; }

    public string CustomerId { get; set; }

    public string ShopName { get; set; }

    public List<string> ProgramIds { get; set; } = new List<string>();

    public List<LoyaltyRewardPoint> RewardPoints { get; set; } = new List<LoyaltyRewardPoint>();
  }
}
