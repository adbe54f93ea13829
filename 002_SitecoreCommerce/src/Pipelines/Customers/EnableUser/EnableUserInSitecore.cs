/*
 * Marks the request's stored user as enabled and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.EnableUser
{
    public class EnableUserInSitecore : ManageUserInSitecore
    {
        public EnableUserInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        protected override void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result)
        {
            user.IsDisabled = false;
            this.UserRepository.Update(user);
        }
    }
}
