/*
 * Generic wrappers let callers of the pricing service provider pass their own request and result
 * subclasses for prices, bulk prices, cart totals, currencies and promotions. Each extension
 * method hands the request unchanged to RunPipeline with a fixed pipeline name. It returns what
 * that call produces, typed as the caller's result class. No state is kept here, and the methods
 * differ only in their type constraints and pipeline name.
 */
namespace Sitecore.Commerce.Services.Prices.Generics
{
  /// <summary>
  /// These are extension methods, so they sit in a static class and appear on any
  /// PricingServiceProvider once this Generics namespace is imported.
  /// </summary>
  public static class GenericPricingServiceProviderExtensions
  {
    /// <summary>
    /// Both type arguments must be written out, because the result type appears only in the return
    /// type and cannot be inferred. For example, GetProductPrices&lt;MyPricesRequest,
    /// MyPricesResult&gt;(request) runs the getProductPrices pipeline and returns a MyPricesResult.
    /// </summary>
    public static TGetProductPricesResult GetProductPrices<TGetProductPricesRequest, TGetProductPricesResult>(this PricingServiceProvider pricingServiceProvider, TGetProductPricesRequest request)
      where TGetProductPricesRequest : GetProductPricesRequest
      where TGetProductPricesResult : GetProductPricesResult, new()
    {
      return pricingServiceProvider.RunPipeline<TGetProductPricesRequest, TGetProductPricesResult>("commerce.prices.getProductPrices", request);
    }

    /// <summary>
    /// The new() constraint means only result classes with a public parameterless constructor can
    /// be used, and the request may be any subclass of the bulk prices request.
    /// </summary>
    public static TGetProductBulkPricesResult GetProductBulkPrices<TGetProductBulkPricesRequest, TGetProductBulkPricesResult>(this PricingServiceProvider pricingServiceProvider, TGetProductBulkPricesRequest request)
      where TGetProductBulkPricesRequest : GetProductBulkPricesRequest
      where TGetProductBulkPricesResult : GetProductBulkPricesResult, new()
    {
      return pricingServiceProvider.RunPipeline<TGetProductBulkPricesRequest, TGetProductBulkPricesResult>("commerce.prices.getProductBulkPrices", request);
    }

    public static TGetCartTotalResult GetCartTotal<TGetCartTotalRequest, TGetCartTotalResult>(this PricingServiceProvider pricingServiceProvider, TGetCartTotalRequest request)
      where TGetCartTotalRequest : GetCartTotalRequest
      where TGetCartTotalResult : GetCartTotalResult, new()
    {
      // The pipeline name string is the only link to the configured pipeline, and a typo still
      // compiles, so it must match the configured name exactly.
      return pricingServiceProvider.RunPipeline<TGetCartTotalRequest, TGetCartTotalResult>("commerce.prices.getCartTotal", request);
    }

    public static TGetSupportedCurrenciesResult GetSupportedCurrencies<TGetSupportedCurrenciesRequest, TGetSupportedCurrenciesResult>(this PricingServiceProvider pricingServiceProvider, TGetSupportedCurrenciesRequest request)
      where TGetSupportedCurrenciesRequest : GetSupportedCurrenciesRequest
      where TGetSupportedCurrenciesResult : GetSupportedCurrenciesResult, new()
    {
      return pricingServiceProvider.RunPipeline<TGetSupportedCurrenciesRequest, TGetSupportedCurrenciesResult>("commerce.prices.getSupportedCurrencies", request);
    }

    /// <summary>
    /// The result is constrained only to the plain ServiceProviderResult base type, so this call
    /// yields no currency-specific result class.
    /// </summary>
    public static TServiceProviderResult CurrencyChosen<TCurrencyChosenRequest, TServiceProviderResult>(this PricingServiceProvider pricingServiceProvider, TCurrencyChosenRequest request)
      where TCurrencyChosenRequest : CurrencyChosenRequest
      where TServiceProviderResult : ServiceProviderResult, new()
    {
      return pricingServiceProvider.RunPipeline<TCurrencyChosenRequest, TServiceProviderResult>("commerce.prices.currencyChosen", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "By Design.")]
    public static TGetEligiblePromotionIdsResult GetEligiblePromotionIds<TGetEligiblePromotionIdsRequest, TGetEligiblePromotionIdsResult>(this PricingServiceProvider pricingServiceProvider, TGetEligiblePromotionIdsRequest request)
      where TGetEligiblePromotionIdsRequest : GetEligiblePromotionIdsRequest
      where TGetEligiblePromotionIdsResult : GetEligiblePromotionIdsResult, new()
    {
      // The request is forwarded as is, typed as the caller's subclass, so any extra fields a
      // subclass adds travel with it into the pipeline.
      return pricingServiceProvider.RunPipeline<TGetEligiblePromotionIdsRequest, TGetEligiblePromotionIdsResult>("commerce.prices.getEligiblePromotionIds", request);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "By Design.")]
    public static TGetProductPromotionDescriptionResult GetProductPromotionDescription<TGetProductPromotionDescriptionRequest, TGetProductPromotionDescriptionResult>(this PricingServiceProvider pricingServiceProvider, TGetProductPromotionDescriptionRequest request)
      where TGetProductPromotionDescriptionRequest : GetProductPromotionDescriptionRequest
      where TGetProductPromotionDescriptionResult : GetProductPromotionDescriptionResult, new()
    {
      // Callers get back their own result subclass, created under the same new() rule as the other
      // methods.
      return pricingServiceProvider.RunPipeline<TGetProductPromotionDescriptionRequest, TGetProductPromotionDescriptionResult>("commerce.prices.getProductPromotionDescription", request);
    }
  }
}
