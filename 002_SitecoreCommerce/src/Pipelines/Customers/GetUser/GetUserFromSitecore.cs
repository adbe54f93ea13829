/*
 * Reads the user of the request's user name from the user repository; an unknown name gives no user.
 * A request without a user name finds the user by its ExternalId; when none matches, the result
 * is not successful.
 */
using System.Linq;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.GetUser
{
    public class GetUserFromSitecore : UserPipelineProcessor
    {
        public GetUserFromSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (GetUserRequest)args.Request;
            var result = (GetUserResult)args.Result;
            if (!string.IsNullOrEmpty(request.UserName))
            {
                result.CommerceUser = this.UserRepository.Get(request.UserName);
                return;
            }

            result.CommerceUser = this.UserRepository.Search(new UserSearchCriteria { ExternalIDs = new[] { request.ExternalId } }).FirstOrDefault();
            if (result.CommerceUser == null)
            {
                result.Success = false;
            }
        }
    }
}
