/*
 * Request for eligible promotion ids. All three properties are optional, and TargetTime may be
 * null.
 */
using System;

namespace Sitecore.Commerce.Services.Prices
{
  public class GetEligiblePromotionIdsRequest : PriceRequest
  {
    public string ProductId { get; set; }

    public DateTime? TargetTime { get; set; }

    public string CustomerId { get; set; }
  }
}
