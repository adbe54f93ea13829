namespace Sitecore.Commerce.Services.GiftCards
{
    /// <summary>Defines the GiftCardResult.</summary>
    public class GiftCardResult : ServiceProviderResult
    {
    }
}
