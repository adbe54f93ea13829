/*
 * Template for steps that change an existing Sitecore user. By default Process aborts when the
 * request's user is not stored; otherwise it calls the derived ProcessSitecoreUser and then
 * SetResult. The order matters because SetResult copies the request's user onto the result only
 * after the derived step has handled it.
 */
using Sitecore.Commerce.Entities;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public abstract class ManageUserInSitecore : UserPipelineProcessor
    {
        protected ManageUserInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        /// <inheritdoc />
        public override void Process(ServicePipelineArgs args)
        {
            var request = (UserRequestWithUser)args.Request;
            if (this.ShouldAbortPipeline(request.CommerceUser))
            {
                args.AbortPipeline();
                return;
            }

            this.ProcessSitecoreUser(request.CommerceUser, request, args.Result);
            SetResult(request, args.Result);
        }

        protected abstract void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result);

        protected virtual bool ShouldAbortPipeline(CommerceUser user)
        {
            return UserRepository.Get(user.UserName) == null;
        }

        protected virtual void SetResult(UserRequestWithUser request, ServiceProviderResult result)
        {
            // Results of other types are left untouched, so derived steps may run with any
            // ServiceProviderResult.
            var userResult = result as UserResultWithUser;
            if (userResult == null)
            {
                return;
            }

            userResult.CommerceUser = request.CommerceUser;
        }
    }
}
