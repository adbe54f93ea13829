/*
 * Stores a customer's new payment details through the customer repository inherited from
 * CustomerPipelineProcessor, after asserting that the request and result have the expected types.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class AddCustomerPaymentInfoToSitecore : CustomerPipelineProcessor
    {
        public AddCustomerPaymentInfoToSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddCustomerPaymentInfoRequest, "args.Request", "args.Request must be AddCustomerPaymentInfoRequest");
            Assert.ArgumentCondition(args.Result is CustomerPaymentInfoResult, "args.Result", "args.Result must be CustomerPaymentInfoResult");
            var request = (AddCustomerPaymentInfoRequest)args.Request;

            // Passes the customer and the request's payments, copied into a list, to the
            // repository. The result is not written here, and an earlier failure does not skip
            // this call. A null Payments makes ToList throw ArgumentNullException.
            CustomerRepository.AddCustomerPaymentInfo(request.CommerceCustomer, request.Payments.ToList<CustomerPaymentInfo>());
        }
    }
}
