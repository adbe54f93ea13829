/*
 * Generic twins of the ShippingServiceProvider methods that let callers use derived request and
 * result types while running the same four pipelines. Each request is constrained to the matching
 * concrete request class. The caller-named result type must derive from the matching result class
 * and have a public parameterless constructor. Because these methods call RunPipeline themselves,
 * they skip any override of the provider's virtual methods.
 */
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.Services.Shipping.Generics
{
    public static class GenericShippingServiceProviderExtensions
    {
        /// <summary>
        /// Example: GetShippingOptions&lt;GetShippingOptionsRequest,
        /// GetShippingOptionsResult&gt;(request) runs the same pipeline as the virtual
        /// GetShippingOptions but bypasses any override of it. Both type arguments must be written
        /// because the result type cannot be inferred.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TGetShippingOptionsResult GetShippingOptions<TGetShippingOptionsRequest, TGetShippingOptionsResult>(this ShippingServiceProvider shippingProvider, TGetShippingOptionsRequest request) 
          where TGetShippingOptionsRequest : GetShippingOptionsRequest 
          where TGetShippingOptionsResult : GetShippingOptionsResult, new()
        {
            return shippingProvider.RunPipeline<TGetShippingOptionsRequest, TGetShippingOptionsResult>("commerce.shipping.getShippingOptions", request);
        }

        /// <summary>
        /// Runs getShippingMethods. GetShippingMethodsRequest has a single constructor, so every
        /// accepted request, derived or not, has passed its shippingOption null check, though the
        /// setter can clear the value later.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TGetShippingMethodsResult GetShippingMethods<TGetShippingMethodsRequest, TGetShippingMethodsResult>(this ShippingServiceProvider shippingProvider, TGetShippingMethodsRequest request) 
          where TGetShippingMethodsRequest : GetShippingMethodsRequest 
          where TGetShippingMethodsResult : GetShippingMethodsResult, new()
        {
            return shippingProvider.RunPipeline<TGetShippingMethodsRequest, TGetShippingMethodsResult>("commerce.shipping.getShippingMethods", request);
        }

        /// <summary>
        /// Runs getShippingMethod. GetShippingMethodRequest has a single constructor, so every
        /// request accepted here has passed its externalId null check.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TGetShippingMethodResult GetShippingMethod<TGetShippingMethodRequest, TGetShippingMethodResult>(this ShippingServiceProvider shippingProvider, TGetShippingMethodRequest request) 
          where TGetShippingMethodRequest : GetShippingMethodRequest 
          where TGetShippingMethodResult : GetShippingMethodResult, new()
        {
            return shippingProvider.RunPipeline<TGetShippingMethodRequest, TGetShippingMethodResult>("commerce.shipping.getShippingMethod", request);
        }

        /// <summary>
        /// Runs getPricesForShipments. Every GetPricesForShipmentsRequest went through the
        /// constructor that rejects a null shop name, lookup set or cart, though the public setters
        /// can null them afterwards.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TGetPricesForShipmentsResult GetPricesForShipments<TGetPricesForShipmentsRequest, TGetPricesForShipmentsResult>(this ShippingServiceProvider shippingProvider, TGetPricesForShipmentsRequest request) 
          where TGetPricesForShipmentsRequest : GetPricesForShipmentsRequest 
          where TGetPricesForShipmentsResult : GetPricesForShipmentsResult, new()
        {
            return shippingProvider.RunPipeline<TGetPricesForShipmentsRequest, TGetPricesForShipmentsResult>("commerce.shipping.getPricesForShipments", request);
        }
    }
}
