/*
 * Result holding the described promotions. Promotions is null until assigned.
 */
using System.Collections.Generic;
using Sitecore.Commerce.Entities.Prices;

namespace Sitecore.Commerce.Services.Prices
{
  public class GetProductPromotionDescriptionResult : ServiceProviderResult
  {
    public IEnumerable<Promotion> Promotions { get; set; }
  }
}
