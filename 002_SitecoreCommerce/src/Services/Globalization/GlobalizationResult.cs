namespace Sitecore.Commerce.Services.Globalization
{
    /// <summary>Defines the base class for all Globalization service result classes.</summary>
    public class GlobalizationResult : ServiceProviderResult
    {
    }
}
