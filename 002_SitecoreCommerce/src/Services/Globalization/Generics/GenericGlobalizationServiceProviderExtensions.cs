/*
 * Offers a generic form of the culture-chosen call as an extension on
 * GlobalizationServiceProvider, so callers can pick their own result type.
 */
namespace Sitecore.Commerce.Services.Globalization.Generics
{
    /// <summary>
    /// Defines the generic Globalization service provider extensions.
    /// </summary>
    public static class GenericGlobalizationServiceProviderExtensions
    {
        /// <summary>
        /// Defines a CultureChosen operation.
        /// </summary>
        /// <typeparam name="TCultureChosenRequest">The type of the language chosen request.</typeparam>
        /// <typeparam name="TGlobalizationResult">The type of the language result.</typeparam>
        /// <param name="provider">The globalization provider.</param>
        /// <param name="request">The cultureChosen request.</param>
        /// <returns>Result as TGlobalizationResult.</returns>
        public static TGlobalizationResult CultureChosen<TCultureChosenRequest, TGlobalizationResult>(this GlobalizationServiceProvider provider, TCultureChosenRequest request)
            where TCultureChosenRequest : CultureChosenRequest
            where TGlobalizationResult : GlobalizationResult, new()
        {
            // Passes GlobalizationRequest, not CultureChosenRequest, as RunPipeline's request
            // type, while the argument is still constrained to CultureChosenRequest. The result
            // type must derive from GlobalizationResult and have a parameterless constructor.
            // Overriding the provider's virtual CultureChosen does not change this path.
            return provider.RunPipeline<GlobalizationRequest, TGlobalizationResult>("commerce.globalization.cultureChosen", request);
        }
    }
}
