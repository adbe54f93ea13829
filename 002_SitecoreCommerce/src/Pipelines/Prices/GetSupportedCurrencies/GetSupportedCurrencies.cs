namespace Sitecore.Commerce.Pipelines.Prices.GetSupportedCurrencies
{
    using Sitecore.Commerce.Services;
    
    /// <summary>
    /// Defines a pipeline processor that gets a list of supported currencies.
    /// </summary>
    public class GetSupportedCurrencies : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Processes the specified arguments.
        /// </summary>
        /// <param name="args">
        /// The arguments.
        /// </param>
        public override void Process(ServicePipelineArgs args)
        {
        }
    }
}
