/*
 * Finds the stored customers that match the request's search criteria.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.GetCustomers
{
    /// <summary>
    /// A customer-pipeline step: Process casts the args to the get-customers request and result,
    /// runs the request's search criteria through the inherited repository's Search, and adds each
    /// match to the result.
    /// </summary>
    public class GetCustomersFromSitecore : CustomerPipelineProcessor
    {
        public GetCustomersFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (GetCustomersRequest)args.Request;
            var result = (GetCustomersResult)args.Result;
            foreach (var customer in this.CustomerRepository.Search(request.CustomerSearchCriteria))
            {
                // Adds to the collection already on the result instead of replacing it.
                result.CommerceCustomers.Add(customer);
            }
        }
    }
}
