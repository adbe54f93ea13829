/*
 * Empty base type for the shipping result classes, adding nothing to ServiceProviderResult.
 */
namespace Sitecore.Commerce.Services.Shipping
{
    public class ShippingResult : ServiceProviderResult
    {
    }
}
