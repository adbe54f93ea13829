/*
 * Deletes the request's user, which must already be stored, from the user repository.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services;
using Sitecore.Commerce.Services.Customers;

namespace Sitecore.Commerce.Pipelines.Customers.DeleteUser
{
    /// <summary>
    /// Override of ManageUserInSitecore's user step: of the user, request and result it receives,
    /// ProcessSitecoreUser uses only the user, which it passes to Delete on the inherited user
    /// repository.
    /// </summary>
    public class DeleteUserFromSitecore : ManageUserInSitecore
    {
        public DeleteUserFromSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        protected override void ProcessSitecoreUser(CommerceUser user, UserRequestWithUser request, ServiceProviderResult result)
        {
            // Sets nothing on the result.
            this.UserRepository.Delete(user);
        }
    }
}
