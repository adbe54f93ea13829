/*
 * Marks the request's customer as disabled and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.DisableCustomer
{
    public class DisableCustomerInSitecore : CustomerPipelineProcessor
    {
        public DisableCustomerInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (CustomerRequestWithCustomer)args.Request;

            request.CommerceCustomer.IsDisabled = true;
            this.CustomerRepository.Update(request.CommerceCustomer);
        }
    }
}
