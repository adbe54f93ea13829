/*
 * Empty base type for the price request classes. GetSupportedCurrenciesRequest derives from
 * ServiceProviderRequest directly instead.
 */
namespace Sitecore.Commerce.Services.Prices
{
    public class PriceRequest : ServiceProviderRequest
    {
    }
}
