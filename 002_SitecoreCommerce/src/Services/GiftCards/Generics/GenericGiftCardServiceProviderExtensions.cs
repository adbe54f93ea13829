/*
 * Provides a generic gift card lookup as an extension on GiftCardServiceProvider, for callers that
 * use their own request and result subclasses.
 */
namespace Sitecore.Commerce.Services.GiftCards.Generics
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>Defines the generic gift card service provider extensions.</summary>
    public static class GenericGiftCardServiceProviderExtensions
    {
        /// <summary>Gets the gift card.</summary>
        /// <param name="serviceProvider">The gift card service provider.</param>
        /// <param name="request">The request.</param>
        /// <typeparam name="TGetGiftCardRequest">The request.</typeparam>
        /// <typeparam name="TGetGiftCardResult">The result to return.</typeparam>
        /// <returns>Gift card result.</returns>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        public static TGetGiftCardResult GetGiftCard<TGetGiftCardRequest, TGetGiftCardResult>(this GiftCardServiceProvider serviceProvider, TGetGiftCardRequest request) where TGetGiftCardRequest : GetGiftCardRequest where TGetGiftCardResult : GetGiftCardResult, new()
        {
            // The request is passed as a GetGiftCardRequest, and the result is typed as
            // TGetGiftCardResult, which needs a parameterless constructor. Calling RunPipeline
            // directly bypasses any override of the provider's virtual GetGiftCard.
            return serviceProvider.RunPipeline<GetGiftCardRequest, TGetGiftCardResult>("commerce.giftCards.getGiftCard", request);
        }
    }
}
