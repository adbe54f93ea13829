/*
 * Marks the request's stored user as disabled or enabled, as IsDisabled is configured for the
 * pipeline, and saves it.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.Common
{
    public class SetUserDisabledInSitecore : ManageUserInSitecore
    {
        public SetUserDisabledInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public bool IsDisabled { get; set; }

        protected override void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result)
        {
            user.IsDisabled = this.IsDisabled;
            this.UserRepository.Update(user);
        }
    }
}
