/*
 * Exposes the four shipping operations as virtual methods. Each passes its request to RunPipeline
 * under a fixed commerce.shipping pipeline name and returns the typed result.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    /// <summary>
    /// The methods are virtual, so a subclass can replace one operation. The generic extensions
    /// call RunPipeline directly with the same pipeline names, so such an override does not apply
    /// to them.
    /// </summary>
    public class ShippingServiceProvider : ServiceProvider
    {
        public virtual GetShippingOptionsResult GetShippingOptions(GetShippingOptionsRequest request)
        {
            return this.RunPipeline<GetShippingOptionsRequest, GetShippingOptionsResult>("commerce.shipping.getShippingOptions", request);
        }

        public virtual GetShippingMethodsResult GetShippingMethods(GetShippingMethodsRequest request)
        {
            return this.RunPipeline<GetShippingMethodsRequest, GetShippingMethodsResult>("commerce.shipping.getShippingMethods", request);
        }

        public virtual GetShippingMethodResult GetShippingMethod(GetShippingMethodRequest request)
        {
            return this.RunPipeline<GetShippingMethodRequest, GetShippingMethodResult>("commerce.shipping.getShippingMethod", request);
        }

        public virtual GetPricesForShipmentsResult GetPricesForShipments(GetPricesForShipmentsRequest request)
        {
            return this.RunPipeline<GetPricesForShipmentsRequest, GetPricesForShipmentsResult>("commerce.shipping.getPricesForShipments", request);
        }
    }
}
