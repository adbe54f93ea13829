namespace Sitecore.Commerce.Pipelines.Prices.GetProductPrices
{
    using Sitecore.Commerce.Services;
    
    /// <summary>
    /// Defines a pipeline processor that gets a list of a product's prices for each of the supported currencies.
    /// </summary>
    public class GetProductPrices : PipelineProcessor<ServicePipelineArgs>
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
