/*
 * Carries a user name, the old password and the new password into the updatePassword pipeline. It
 * derives directly from ServiceProviderRequest, not from UserRequest. All three values must be
 * non-empty at construction, but the public setters check nothing afterwards.
 */
using Sitecore.Diagnostics;

namespace Sitecore.Commerce.Services.Customers
{
  public class UpdatePasswordRequest : ServiceProviderRequest
  {
    public UpdatePasswordRequest(string userName, string oldPassword, string newPassword)
    {
      Assert.ArgumentNotNullOrEmpty(userName, "userName");
      Assert.ArgumentNotNullOrEmpty(oldPassword, "oldPassword");
      Assert.ArgumentNotNullOrEmpty(newPassword, "newPassword");
      this.UserName = userName;
      this.OldPassword = oldPassword;
      this.NewPassword = newPassword;
    }

    public string UserName { get; set; }
    public string OldPassword { get; set; }
    public string NewPassword { get; set; }
  }
}
