/*
 * Removes saved payment details from a customer through the customer repository inherited from
 * CustomerPipelineProcessor, once the request and result types have been asserted.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;
using System.Linq;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class RemoveCustomerPaymentInfoFromSitecore : CustomerPipelineProcessor
    {
        public RemoveCustomerPaymentInfoFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is RemoveCustomerPaymentInfoRequest, "args.Request", "args.Request is RemoveCustomerPaymentInfoRequest");
            Assert.ArgumentCondition(args.Result is CustomerPaymentInfoResult, "args.Result", "args.Result is CustomerPaymentInfoResult");

            var request = (RemoveCustomerPaymentInfoRequest)args.Request;

            // Hands the customer and the request's payments, copied into a list, to the
            // repository. Nothing is written to the result, and an earlier failure does not skip
            // the call. A null Payments makes ToList throw ArgumentNullException.
            CustomerRepository.RemoveCustomerPaymentInfo(request.CommerceCustomer, request.Payments.ToList<CustomerPaymentInfo>());
        }
    }
}
