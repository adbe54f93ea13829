/*
 * Returns the eligible promotion ids as a sequence that is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Sitecore.Commerce.Services.Prices
{
  public class GetEligiblePromotionIdsResult : ServiceProviderResult
  {
    public IEnumerable<String> PromotionIds { get; set; }
  }
}
