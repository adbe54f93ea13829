/*
 * Empty base type for the shipping request classes, adding nothing to ServiceProviderRequest.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    public class ShippingRequest : ServiceProviderRequest
    {
    }
}
