namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;

    /// <summary>
    /// Defines the result object for a RemoveVisitorFromStockNotification request.
    /// </summary>
    public class RemoveVisitorFromStockNotificationResult : ServiceProviderResult
    {
    }
}
