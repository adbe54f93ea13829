namespace Sitecore.Commerce.Services.Globalization
{
    /// <summary>Defines the base class for all globalization service request classes.</summary>
    public class GlobalizationRequest : ServiceProviderRequest
    {
    }
}
