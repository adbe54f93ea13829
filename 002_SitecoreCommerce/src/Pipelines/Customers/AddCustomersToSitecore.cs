/*
 * Links customer ids to a commerce user, the mirror of RemoveCustomersFromSitecore. Each requested
 * id that the user's Customers list lacks, ignoring case, is added to a copy of that list. The copy
 * is stored on the user and the result, and the user is saved through the user repository
 * inherited from UserPipelineProcessor.
 */
using System.Linq;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers
{
    public class AddCustomersToSitecore : UserPipelineProcessor
    {
        public AddCustomersToSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentNotNull(args.Request, "args.Request");
            Assert.ArgumentNotNull(args.Result, "args.Result");
            Assert.ArgumentCondition(args.Request is AddCustomersRequest, "args.Request", "args.Request is AddCustomersRequest");
            Assert.ArgumentCondition(args.Result is AddCustomersResult, "args.Result", "args.Result is AddCustomersResult");

            var request = (AddCustomersRequest)args.Request;
            var result = (AddCustomersResult)args.Result;
            var customerIds = request.CommerceUser.Customers.ToList();

            foreach (string customerId in request.CustomerIds)
            {
                if (!customerIds.Contains(customerId, System.StringComparer.OrdinalIgnoreCase))
                {
                    customerIds.Add(customerId);
                }
            }

            request.CommerceUser.Customers = customerIds;
            result.CustomerIds = customerIds;
            UserRepository.Update(request.CommerceUser);
        }
    }
}
