namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines a base class for all orders operations.
    /// </summary>
    public class OrdersRequest : ServiceProviderRequest
    {
    }
}
