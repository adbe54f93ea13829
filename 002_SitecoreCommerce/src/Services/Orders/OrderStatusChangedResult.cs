namespace Sitecore.Commerce.Services.Orders
{
    /// <summary>
    /// Defines the <see cref="OrderServiceProvider.OrderStatusChanged"/> result.
    /// </summary>
    public class OrderStatusChangedResult : OrdersResult
    {
    }
}
