/*
 * Adds the request's customer parties to its customer through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers
{
    /// <summary>
    /// A customer-pipeline step that casts the request, hands the customer and its parties to the
    /// repository inherited from CustomerPipelineProcessor, and sets nothing on the result.
    /// </summary>
    public class AddCustomerPartiesToSitecore : CustomerPipelineProcessor
    {
        public AddCustomerPartiesToSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (AddCustomerPartiesRequest)args.Request;

            // ToList materializes the parties as a List, and a null Parties makes it throw
            // ArgumentNullException.
            this.CustomerRepository.AddCustomerParties(request.CommerceCustomer, request.Parties.ToList());
        }
    }
}
