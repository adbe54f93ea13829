/*
 * Links user ids to a commerce customer. Each requested id that the customer's Users list lacks,
 * ignoring case, is added to a copy of that list. The copy is stored on the customer and the
 * result, and the customer is saved through the inherited customer repository.
 */
using System.Linq;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class AddUsersToSitecore : CustomerPipelineProcessor
    {
        public AddUsersToSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddUsersRequest, "args.Request", "args.Request is AddCustomersRequest");
            Assert.ArgumentCondition(args.Result is AddUsersResult, "args.Result", "args.Result is AddCustomersResult");

            var request = (AddUsersRequest)args.Request;
            var result = (AddUsersResult)args.Result;

            var currentCustomerParties = request.CommerceCustomer.Users.ToList();

            // The check sees ids added earlier in the loop, so case variants within one request
            // are added once. Example: Users ["U1"] with the request ["u1","U2","u2"] gives
            // ["U1","U2"].
            foreach (string usersId in request.UserIds)
            {                
                if (!currentCustomerParties.Contains(usersId, System.StringComparer.OrdinalIgnoreCase))
                {
                    currentCustomerParties.Add(usersId);
                }
            }

            request.CommerceCustomer.Users = currentCustomerParties;
            // The customer and the result hold the same list instance.
            result.UserIds = currentCustomerParties;
            CustomerRepository.Update(request.CommerceCustomer);
        }
    }
}
