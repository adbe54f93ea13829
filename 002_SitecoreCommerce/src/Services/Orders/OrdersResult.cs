namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a base class for orders operations results.
    /// </summary>
    public class OrdersResult : ServiceProviderResult
    {
    }
}
