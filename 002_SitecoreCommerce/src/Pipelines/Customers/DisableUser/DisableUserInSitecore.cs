/*
 * Marks the request's stored user as disabled and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.DisableUser
{
    public class DisableUserInSitecore : ManageUserInSitecore
    {
        public DisableUserInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        protected override void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result)
        {
            user.IsDisabled = true;
            this.UserRepository.Update(user);
        }
    }
}
