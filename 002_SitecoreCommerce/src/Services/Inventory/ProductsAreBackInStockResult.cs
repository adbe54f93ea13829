namespace Sitecore.Commerce.Services.Inventory
{
    /// <summary>
    /// Defines result object for ProductsAreBackInStockResult.
    /// </summary>
    public class ProductsAreBackInStockResult : ServiceProviderResult
    {
    }
}
