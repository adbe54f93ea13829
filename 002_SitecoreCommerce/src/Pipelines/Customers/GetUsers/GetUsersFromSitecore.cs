/*
 * Finds the stored users that match the request's search criteria.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.GetUsers
{
    /// <summary>
    /// A user-pipeline step: Process casts the args to the get-users request and result, runs the
    /// request's search criteria through the inherited user repository's Search, and adds each
    /// match to the result.
    /// </summary>
    public class GetUsersFromSitecore : UserPipelineProcessor
    {
        public GetUsersFromSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (GetUsersRequest)args.Request;
            var result = (GetUsersResult)args.Result;
            foreach (var user in this.UserRepository.Search(request.UserSearchCriteria))
            {
                // Adds to the collection already on the result instead of replacing it.
                result.CommerceUsers.Add(user);
            }
        }
    }
}
