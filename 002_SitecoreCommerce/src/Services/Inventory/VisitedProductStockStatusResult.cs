namespace Sitecore.Commerce.Services.Inventory
{
    /// <summary>Defines the result object for a VisitedProductStockStatus request.</summary>
    public class VisitedProductStockStatusResult : ServiceProviderResult
    {
    }
}
