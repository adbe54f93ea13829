/*
 * Loads a customer for a GetCustomerRequest and places it on the GetCustomerResult. The arguments
 * and their types are checked first. The lookup key is the request's ExternalId, which is passed
 * to the repository inherited from CustomerPipelineProcessor.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.GetCustomer
{
    /// <summary>
    /// Defines the processor that gets the customer from the database.
    /// </summary>
    public class GetCustomerFromSitecore : CustomerPipelineProcessor
    {
        public GetCustomerFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        /// <summary>
        /// Processes the specified arguments to get a customer from the database.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <exception cref="T:System.ArgumentException">Is thrown when the process method args is null.</exception>
        /// <exception cref="T:System.ArgumentException">Is thrown when the process method args' result is null.</exception>
        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            // The type checks run before the casts below, so a wrong request or result fails with
            // an argument error instead of an invalid cast.
            Assert.ArgumentCondition(args.Request is GetCustomerRequest, "args.Request", "args.Request is GetCustomerRequest");
            Assert.ArgumentCondition(args.Result is GetCustomerResult, "args.Result", "args.Result is GetCustomerResult");

            var request = (GetCustomerRequest) args.Request;
            var result = (GetCustomerResult) args.Result;

            Assert.IsNotNullOrEmpty(request.ExternalId, "request.ExternalId");
            // No message is added and the pipeline is not aborted when no customer matches; the
            // result just holds what the repository returned.
            result.CommerceCustomer = this.CustomerRepository.Get(request.ExternalId);
        }
    }
}
