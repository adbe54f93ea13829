/*
 * Reads the parties of the request's customer from the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.GetParties
{
    /// <summary>
    /// A customer-pipeline step: Process casts the args to the get-parties request and result, and
    /// passes only the request's customer to the inherited repository's GetParties.
    /// </summary>
    public class GetPartiesFromSitecore : CustomerPipelineProcessor
    {
        public GetPartiesFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (GetPartiesRequest)args.Request;
            var result = (GetPartiesResult)args.Result;
            // Whatever the repository returns replaces the result's Parties outright, with nothing
            // merged in.
            result.Parties = this.CustomerRepository.GetParties(request.CommerceCustomer);
        }
    }
}
