/*
 * Marks the request's customer as disabled or enabled, as IsDisabled is configured for the
 * pipeline, and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public class SetCustomerDisabledInSitecore : CustomerPipelineProcessor
    {
        public SetCustomerDisabledInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public bool IsDisabled { get; set; }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (CustomerRequestWithCustomer)args.Request;

            request.CommerceCustomer.IsDisabled = this.IsDisabled;
            this.CustomerRepository.Update(request.CommerceCustomer);
        }
    }
}
