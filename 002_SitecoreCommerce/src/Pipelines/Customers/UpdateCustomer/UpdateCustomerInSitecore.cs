/*
 * Saves the request's customer to the customer repository and puts it on the result.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.UpdateCustomer
{
    /// <summary>
    /// A customer-pipeline step: Process casts the request to CustomerRequestWithCustomer and the
    /// result to CustomerResultWithCart, so any request and result deriving from those can use it.
    /// </summary>
    public class UpdateCustomerInSitecore : CustomerPipelineProcessor
    {
        public UpdateCustomerInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (CustomerRequestWithCustomer)args.Request;
            var result = (CustomerResultWithCart)args.Result;
            this.CustomerRepository.Update(request.CommerceCustomer);
            // This is set only after Update returns, so a throwing repository leaves the result as
            // it was.
            result.CommerceCustomer = request.CommerceCustomer;
        }
    }
}
