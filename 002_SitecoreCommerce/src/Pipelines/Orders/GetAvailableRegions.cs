/*
 * Checks that a regions lookup runs with the expected request and result types. Both types are
 * asserted, and the result is cast and asserted non-null. The processor then returns without
 * adding any regions or changing the result.
 */
namespace Sitecore.Commerce.Pipelines.Orders
{
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the get available regions pipeline processor.
    /// </summary>
    public class GetAvailableRegions : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// The process.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        public override void Process(ServicePipelineArgs args)
        {
            // A request or result of another type ends this step with an argument exception,
            // before either cast.
            Assert.ArgumentCondition(args.Request is GetAvailableRegionsRequest, "args", "args.Request must be of type GetAvailableRegionsRequest");
            Assert.ArgumentCondition(args.Result is GetAvailableRegionsResult, "args", "args.Result must be of type GetAvailableRegionsResult");

            var request = args.Request as GetAvailableRegionsRequest;

            var result = args.Result as GetAvailableRegionsResult;
            Assert.IsNotNull(result, "GetAvailableRegionsResult");
        }
    }
}
