/*
 * Saves the request's changed parties of its customer through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers.UpdateParties
{
    /// <summary>
    /// A customer-pipeline step that casts the request and passes its customer and its parties, as
    /// a List, to the inherited repository's UpdateParties, leaving the result untouched.
    /// </summary>
    public class UpdatePartiesInSitecore : CustomerPipelineProcessor
    {
        public UpdatePartiesInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (UpdatePartiesRequest)args.Request;

            // ToList runs before the call, so a null Parties throws ArgumentNullException and the
            // repository is not reached.
            this.CustomerRepository.UpdateParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
