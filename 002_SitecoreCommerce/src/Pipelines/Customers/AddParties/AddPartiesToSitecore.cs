/*
 * Adds the request's parties to its customer through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers.AddParties
{
    /// <summary>
    /// A customer-pipeline step: Process casts the args to the add-parties request and result,
    /// sends the customer and the parties, as a List, to the inherited repository's AddParties, and
    /// stores what it returns.
    /// </summary>
    public class AddPartiesToSitecore : CustomerPipelineProcessor
    {
        public AddPartiesToSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (AddPartiesRequest)args.Request;
            var result = (AddPartiesResult)args.Result;
            // The repository's return value replaces the result's Parties outright.
            result.Parties = this.CustomerRepository.AddParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
