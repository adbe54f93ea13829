/*
 * Marks the request's customer as enabled and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.EnableCustomer
{
    public class EnableCustomerInSitecore : CustomerPipelineProcessor
    {
        public EnableCustomerInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (CustomerRequestWithCustomer)args.Request;

            request.CommerceCustomer.IsDisabled = false;
            this.CustomerRepository.Update(request.CommerceCustomer);
        }
    }
}
