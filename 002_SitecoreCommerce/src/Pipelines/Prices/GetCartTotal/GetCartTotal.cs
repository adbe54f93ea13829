namespace Sitecore.Commerce.Pipelines.Prices.GetCartTotal
{
    using Sitecore.Commerce.Services;
    
    /// <summary>
    /// Defines a pipeline processor that gets a cart total in all supported currencies.
    /// </summary>
    public class GetCartTotal : PipelineProcessor<ServicePipelineArgs>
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
