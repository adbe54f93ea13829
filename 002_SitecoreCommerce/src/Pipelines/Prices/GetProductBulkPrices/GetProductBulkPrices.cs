namespace Sitecore.Commerce.Pipelines.Prices.GetProductBulkPrices
{
    using Sitecore.Commerce.Services;
    
    /// <summary>
    /// Defines a pipeline processor that gets a list of a given product
    /// bulk price tiers for the given quantity in all supported currencies.
    /// </summary>
    public class GetProductBulkPrices : PipelineProcessor<ServicePipelineArgs>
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
