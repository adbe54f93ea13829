namespace Sitecore.Commerce.Services.GiftCards
{
    /// <summary>Defines the GiftCardRequest.</summary>
    public class GiftCardRequest : ServiceProviderRequest
    {
    }
}
