/*
 * Removes the request's parties from its customer through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers.RemoveParties
{
    /// <summary>
    /// A customer-pipeline step that casts the request and passes its customer and its parties,
    /// materialized with ToList, to RemoveParties on the inherited repository, and the result is
    /// left untouched.
    /// </summary>
    public class RemovePartiesFromSitecore : CustomerPipelineProcessor
    {
        public RemovePartiesFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (RemovePartiesRequest)args.Request;

            // A null Parties makes ToList throw ArgumentNullException before the repository is
            // called.
            this.CustomerRepository.RemoveParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
