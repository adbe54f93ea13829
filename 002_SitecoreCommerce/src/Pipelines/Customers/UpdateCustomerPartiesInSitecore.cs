/*
 * Saves the request's changed customer parties through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers
{
    /// <summary>
    /// A customer-pipeline step that casts the request, passes its customer and its parties, as a
    /// List, to UpdateCustomerParties on the inherited repository, and sets nothing on the result.
    /// </summary>
    public class UpdateCustomerPartiesInSitecore : CustomerPipelineProcessor
    {
        public UpdateCustomerPartiesInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (UpdateCustomerPartiesRequest)args.Request;

            // A null Parties makes ToList throw ArgumentNullException before the repository is
            // reached.
            this.CustomerRepository.UpdateCustomerParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
