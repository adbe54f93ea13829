/*
 * Saves the request's changed payment methods of its customer through the customer repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers
{
    /// <summary>
    /// A customer-pipeline step that casts the request and passes its customer and its payments,
    /// materialized with ToList, to UpdateCustomerPaymentInfo on the inherited repository, and the
    /// result is never touched.
    /// </summary>
    public class UpdateCustomerPaymentInfoInSitecore : CustomerPipelineProcessor
    {
        public UpdateCustomerPaymentInfoInSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            // A request of another type makes this cast throw InvalidCastException.
            var request = (UpdateCustomerPaymentInfoRequest)args.Request;

            this.CustomerRepository.UpdateCustomerPaymentInfo(request.CommerceCustomer, request.Payments.ToList());
        }
    }
}
