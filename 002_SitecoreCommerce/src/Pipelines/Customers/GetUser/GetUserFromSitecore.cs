/*
 * Reads the user of the request's user name from the user repository; an unknown name gives no user.
 */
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
            result.CommerceUser = this.UserRepository.Get(request.UserName);
        }
    }
}
