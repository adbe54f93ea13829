/*
 * Unlinks user ids from a commerce customer. It removes each requested id from a copy of the
 * customer's Users list, ignoring case. The list is then written back to the customer and to the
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
    public class RemoveUsersFromSitecore : CustomerPipelineProcessor
    {
        public RemoveUsersFromSitecore(ICustomerRepository customerRepository) : base(customerRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is RemoveUsersRequest, "args.Request", "args.Request is RemoveUsersRequest");
            Assert.ArgumentCondition(args.Result is RemoveUsersResult, "args.Result", "args.Result is RemoveUsersResult");

            var request = (RemoveUsersRequest)args.Request;
            var result = (RemoveUsersResult)args.Result;
            var currentCustomerParties = request.CommerceCustomer.Users.ToList();

            // Every requested id removes at most one matching entry, the first one found. Example:
            // Users ["U1","u1","U2"] with the request ["u1"] leaves ["u1","U2"].
            foreach (string usersId in request.UserIds)
            {
                if (currentCustomerParties.Contains(usersId, System.StringComparer.OrdinalIgnoreCase))
                {
                    currentCustomerParties.Remove(currentCustomerParties.First(id => string.Equals(id, usersId, System.StringComparison.OrdinalIgnoreCase)));
                }
            }

            request.CommerceCustomer.Users = currentCustomerParties;
            // The customer and the result share the same list instance.
            result.UserIds = currentCustomerParties;
            CustomerRepository.Update(request.CommerceCustomer);
        }
    }
}
