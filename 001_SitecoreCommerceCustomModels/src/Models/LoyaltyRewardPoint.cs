/*
 * The reward points of one kind on a loyalty card, as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class LoyaltyRewardPoint : Entity
  {
    public RewardPointType RewardPointType { get; set; }

    public decimal ActivePoints { get; set; }
  }
}
