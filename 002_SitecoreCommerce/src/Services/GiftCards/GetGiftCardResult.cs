namespace Sitecore.Commerce.Services.GiftCards
{
    using Sitecore.Commerce.Entities.GiftCards;

    /// <summary>Defines the GetGiftCardResults.</summary>
    public class GetGiftCardResult : GiftCardResult
    {
        /// <summary>Gets or sets the gift card.</summary>
        /// <value>The gift card.</value>
        public GiftCard GiftCard { get; set; }
    }
}
