namespace Sitecore.Commerce.Services.Inventory
{
    /// <summary>Defines the sign up for a visitor stock notification result object.</summary>
    public class VisitorSignUpForStockNotificationResult : ServiceProviderResult
    {
    }
}
