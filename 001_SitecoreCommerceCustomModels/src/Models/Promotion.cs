/*
 * Entity holding a promotion identifier and its description text.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public class Promotion : Entity
  {
    public string PromotionId { get; set; }

    public string Description { get; set; }
  }
}
