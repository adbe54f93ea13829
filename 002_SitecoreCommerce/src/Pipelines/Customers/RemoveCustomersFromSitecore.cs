/*
 * Unlinks customer ids from a commerce user. It removes each requested id from a copy of the
 * user's Customers list, ignoring case. The list is then written back to the user and to the
 * result, and the user is saved through the user repository inherited from UserPipelineProcessor.
 */
using System.Linq;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class RemoveCustomersFromSitecore : UserPipelineProcessor
    {
        public RemoveCustomersFromSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is RemoveCustomersRequest, "args.Request", "args.Request is AddCustomersRequest");
            Assert.ArgumentCondition(args.Result is RemoveCustomersResult, "args.Result", "args.Result is AddCustomersResult");

            var request = (RemoveCustomersRequest)args.Request;
            var result = (RemoveCustomersResult)args.Result;
            var currentUserParties = request.CommerceUser.Customers.ToList();

            // Each requested id removes at most one matching entry. Example: Customers ["C1","c2"]
            // with the request ["C2","C3"] leaves ["C1"], and the unknown "C3" is ignored.
            foreach (string userId in request.CustomerIds)
            {
                if (currentUserParties.Contains(userId, System.StringComparer.OrdinalIgnoreCase))
                {
                    currentUserParties.Remove(currentUserParties.First(id => string.Equals(id, userId, System.StringComparison.OrdinalIgnoreCase)));
                }
            }

            request.CommerceUser.Customers = currentUserParties;
            // The user and the result share the same list instance.
            result.CustomerIds = currentUserParties;
            UserRepository.Update(request.CommerceUser);
        }
    }
}
