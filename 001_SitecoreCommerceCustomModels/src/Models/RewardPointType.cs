/*
 * The kind of a loyalty card's reward points, as captured for analytics.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class RewardPointType : EnumType<RewardPointType>
  {
    public RewardPointType()
    {
    }

    public RewardPointType(int value, string name) : base(value, name)
    {
    }
  }
}
