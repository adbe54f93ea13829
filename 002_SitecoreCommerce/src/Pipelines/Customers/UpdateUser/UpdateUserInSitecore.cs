/*
 * Saves the request's user, which must already be stored, to the user repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.UpdateUser
{
    /// <summary>
    /// Override of ManageUserInSitecore's user step: of the user, request and result it receives,
    /// ProcessSitecoreUser uses only the user, which it passes to Update on the inherited user
    /// repository.
    /// </summary>
    public class UpdateUserInSitecore : ManageUserInSitecore
    {
        public UpdateUserInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        protected override void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result)
        {
            // Sets nothing on the result.
            this.UserRepository.Update(user);
        }
    }
}
