/*
 * Exposes the culture-chosen operation as a virtual method that runs a named pipeline and returns
 * the base GlobalizationResult.
 */
namespace Sitecore.Commerce.Services.Globalization
{
    /// <summary>
    /// Defines the Globalization service provider.
    /// </summary>
    public class GlobalizationServiceProvider : ServiceProvider
    {
        /// <summary>
        /// Defines a CultureChosen operation.
        /// </summary>
        /// <param name="request">The cultureChosen request.</param>
        /// <returns>
        /// GlobalizationResult result.
        /// </returns>
        public virtual GlobalizationResult CultureChosen(CultureChosenRequest request)
        {
            // The generic extension uses the same pipeline name, so both entry points run one
            // pipeline.
            return this.RunPipeline<CultureChosenRequest, GlobalizationResult>("commerce.globalization.cultureChosen", request);
        }
    }
}
