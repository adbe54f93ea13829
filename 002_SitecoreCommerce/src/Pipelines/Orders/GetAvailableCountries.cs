/*
 * Checks that a countries lookup runs with the expected request and result types. Both types are
 * asserted, and the result is cast and asserted non-null. The processor then returns without
 * adding any countries or changing the result.
 */
namespace Sitecore.Commerce.Pipelines.Orders
{
    using Sitecore.Commerce.Services;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.Diagnostics;

    /// <summary>
    /// Defines the get available countries pipeline processor.
    /// </summary>
    public class GetAvailableCountries : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// The process.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        public override void Process(ServicePipelineArgs args)
        {
            // A wrong request or result type stops this step with an argument exception, before
            // any cast is attempted.
            Assert.ArgumentCondition(args.Request is GetAvailableCountriesRequest, "args", "args.Request must be of type GetAvailableCountriesRequest");
            Assert.ArgumentCondition(args.Result is GetAvailableCountriesResult, "args", "args.Result must be of type GetAvailableCountriesResult");
            
            var request = args.Request as GetAvailableCountriesRequest;

            var result = args.Result as GetAvailableCountriesResult;
            Assert.IsNotNull(result, "GetAvailableCountriesResult");
        }
    }
}
