/*
 * Runs the get-gift-card pipeline for a request and returns a GetGiftCardResult with a GiftCard
 * property.
 */
namespace Sitecore.Commerce.Services.GiftCards
{
    /// <summary>Defines the gift card service provider.</summary>
    public class GiftCardServiceProvider : ServiceProvider
    {
        /// <summary>Gets the gift card.</summary>
        /// <param name="request">The request.</param>
        /// <returns>Gift card result.</returns>
        public virtual GetGiftCardResult GetGiftCard(GetGiftCardRequest request)
        {
            // Virtual so a subclass can replace it; the generic extension uses the same pipeline
            // name.
            return this.RunPipeline<GetGiftCardRequest, GetGiftCardResult>("commerce.giftCards.getGiftCard", request);
        }
    }
}
