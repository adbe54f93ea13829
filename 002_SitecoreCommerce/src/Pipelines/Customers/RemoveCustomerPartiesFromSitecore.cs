/*
 * Removes the request's customer parties from its customer through the customer repository.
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
    /// List, to RemoveCustomerParties on the inherited repository, and sets nothing on the result.
    /// </summary>
    public class RemoveCustomerPartiesFromSitecore : CustomerPipelineProcessor
    {
        public RemoveCustomerPartiesFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            // A request of another type makes this cast throw InvalidCastException.
            var request = (RemoveCustomerPartiesRequest)args.Request;

            this.CustomerRepository.RemoveCustomerParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
