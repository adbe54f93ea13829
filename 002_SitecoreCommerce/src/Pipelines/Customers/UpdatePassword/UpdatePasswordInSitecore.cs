/*
 * Changes a user's password through the user repository; a wrong old password fails the call.
 */
using Sitecore.Commerce.Data.Customers;
using Sitecore.Commerce.Pipelines.Customers.Common;
using Sitecore.Commerce.Services.Customers;
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Pipelines.Customers.UpdatePassword
{
    /// <summary>
    /// A user-pipeline step: Process casts only the request, sends its user name and both passwords
    /// to the inherited user repository's UpdatePassword, and copies the returned flag into the
    /// result's Success.
    /// </summary>
    public class UpdatePasswordInSitecore : UserPipelineProcessor
    {
        public UpdatePasswordInSitecore(IUserRepository userRepository) : base(userRepository)
        {
        }

        public override void Process(ServicePipelineArgs args)
        {
            Assert.ArgumentNotNull(args, nameof(args));
            var request = (UpdatePasswordRequest)args.Request;

            // This overwrites Success either way, so true here replaces an earlier false.
            args.Result.Success = this.UserRepository.UpdatePassword(request.UserName, request.OldPassword, request.NewPassword);
        }
    }
}
