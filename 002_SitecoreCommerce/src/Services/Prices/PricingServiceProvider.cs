/*
 * Exposes the pricing, currency and promotion operations as virtual methods. Each hands its
 * request to RunPipeline under a fixed commerce.prices pipeline name and returns the typed result.
 * The methods share no state and need no call order, and a subclass can override any one of them.
 */
namespace Sitecore.Commerce.Services.Prices
{
    public class PricingServiceProvider : ServiceProvider
    {
        public virtual GetProductPricesResult GetProductPrices(GetProductPricesRequest request)
        {
            return this.RunPipeline<GetProductPricesRequest, GetProductPricesResult>("commerce.prices.getProductPrices", request);
        }

        public virtual GetProductBulkPricesResult GetProductBulkPrices(GetProductBulkPricesRequest request)
        {
            return this.RunPipeline<GetProductBulkPricesRequest, GetProductBulkPricesResult>("commerce.prices.getProductBulkPrices", request);
        }

        public virtual GetCartTotalResult GetCartTotal(GetCartTotalRequest request)
        {
            return this.RunPipeline<GetCartTotalRequest, GetCartTotalResult>("commerce.prices.getCartTotal", request);
        }

        /// <summary>
        /// GetSupportedCurrenciesRequest is not a PriceRequest, yet it runs through this provider
        /// like the others.
        /// </summary>
        public virtual GetSupportedCurrenciesResult GetSupportedCurrencies(GetSupportedCurrenciesRequest request)
        {
            return this.RunPipeline<GetSupportedCurrenciesRequest, GetSupportedCurrenciesResult>("commerce.prices.getSupportedCurrencies", request);
        }

        /// <summary>
        /// The only operation here that returns a plain ServiceProviderResult, since
        /// CurrencyChosenRequest has no dedicated result type.
        /// </summary>
        public virtual ServiceProviderResult CurrencyChosen(CurrencyChosenRequest request)
        {
            return this.RunPipeline<CurrencyChosenRequest, ServiceProviderResult>("commerce.prices.currencyChosen", request);
        }
      
        /// <summary>
        /// The promotion requests have no constructor checks, so a request with a null ProductId or
        /// CustomerId reaches RunPipeline as it is.
        /// </summary>
        public virtual GetEligiblePromotionIdsResult GetEligiblePromotionIds(GetEligiblePromotionIdsRequest request)
        {
            return this.RunPipeline<GetEligiblePromotionIdsRequest, GetEligiblePromotionIdsResult>("commerce.prices.getEligiblePromotionIds", request);
        }

        public virtual GetProductPromotionDescriptionResult GetProductPromotionDescription(GetProductPromotionDescriptionRequest request)
        {
            return this.RunPipeline<GetProductPromotionDescriptionRequest, GetProductPromotionDescriptionResult>("commerce.prices.getProductPromotionDescription", request);
        }
    }
}
