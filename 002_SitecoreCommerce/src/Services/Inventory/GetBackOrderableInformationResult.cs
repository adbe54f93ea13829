namespace Sitecore.Commerce.Services.Inventory
{
    using Sitecore.Commerce.Entities.Inventory;

    /// <summary>
    /// Defines the GetBackOrderableInformationResult.
    /// </summary>
    public class GetBackOrderableInformationResult : OrderableInformationResultBase
    {
    }
}
