namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a <see cref="OrderServiceProvider.GetAvailableCountries" /> request.
    /// </summary>
    public class GetAvailableCountriesRequest : OrdersRequest
    {
    }
}
