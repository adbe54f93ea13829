/*
 * Request carrying promotion ids and a customer id. It has no constructor checks, so either may be
 * null.
 */
using System.Collections.Generic;

namespace Sitecore.Commerce.Services.Prices
{
  public class GetProductPromotionDescriptionRequest : PriceRequest
  {
    #region Properties

    public IEnumerable<string> PromotionIds { get; set; }

    public string CustomerId { get; set; }

    #endregion
  }
}
