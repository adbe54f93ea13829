// Stand-in for the membership and role providers behind the content-management host's accounts:
// users kept in memory with their password, e-mail, comment and approval; roles with their users.
// The application configuration names them (system.web/membership and roleManager).
namespace Sitecore.Security
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Web.Security;

  public class MemoryMembershipProvider : MembershipProvider
  {
    private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

    public override string ApplicationName { get; set; }

    public override bool EnablePasswordReset => false;

    public override bool EnablePasswordRetrieval => false;

    public override int MaxInvalidPasswordAttempts => int.MaxValue;

    public override int MinRequiredNonAlphanumericCharacters => 0;

    public override int MinRequiredPasswordLength => 1;

    public override int PasswordAttemptWindow => 0;

    public override MembershipPasswordFormat PasswordFormat => MembershipPasswordFormat.Clear;

    public override string PasswordStrengthRegularExpression => string.Empty;

    public override bool RequiresQuestionAndAnswer => false;

    public override bool RequiresUniqueEmail => false;

    /// <summary>
    /// Unlike SqlMembershipProvider, which gives the status InvalidUserName for a null user name,
    /// this stub throws from the dictionary lookup. The password question, the answer and
    /// providerUserKey are all ignored.
    /// </summary>
    public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
    {
      lock (this.accounts)
      {
        if (this.accounts.ContainsKey(username))
        {
          status = MembershipCreateStatus.DuplicateUserName;
          return null;
        }

        if (string.IsNullOrEmpty(password))
        {
          status = MembershipCreateStatus.InvalidPassword;
          return null;
        }

        this.accounts[username] = new Account { UserName = username, Password = password, Email = email, IsApproved = isApproved, Created = DateTime.UtcNow };
        status = MembershipCreateStatus.Success;
        return this.GetUser(username, false);
      }
    }

    public override MembershipUser GetUser(string username, bool userIsOnline)
    {
      lock (this.accounts)
      {
        Account account;
        return username != null && this.accounts.TryGetValue(username, out account) ? this.ToUser(account) : null;
      }
    }

    public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
    {
      return this.GetUser(providerUserKey as string, userIsOnline);
    }

    public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
    {
      lock (this.accounts)
      {
        var users = new MembershipUserCollection();
        foreach (var account in this.accounts.Values.OrderBy(a => a.Created).Skip(pageIndex * pageSize).Take(pageSize))
        {
          users.Add(this.ToUser(account));
        }

        totalRecords = this.accounts.Count;
        return users;
      }
    }

    public override void UpdateUser(MembershipUser user)
    {
      lock (this.accounts)
      {
        var account = this.accounts[user.UserName];
        account.Email = user.Email;
        account.Comment = user.Comment;
        account.IsApproved = user.IsApproved;
      }
    }

    /// <summary>
    /// deleteAllRelatedData is ignored, so the user's role memberships stay in MemoryRoleProvider.
    /// SqlMembershipProvider deletes the related role and profile data when the flag is true.
    /// </summary>
    public override bool DeleteUser(string username, bool deleteAllRelatedData)
    {
      lock (this.accounts)
      {
        return this.accounts.Remove(username);
      }
    }

    public override bool ValidateUser(string username, string password)
    {
      lock (this.accounts)
      {
        Account account;
        return this.accounts.TryGetValue(username, out account) && account.IsApproved && account.Password == password;
      }
    }

    /// <summary>
    /// The new password is not checked; SqlMembershipProvider throws an ArgumentException when it
    /// is shorter than MinRequiredPasswordLength.
    /// </summary>
    public override bool ChangePassword(string username, string oldPassword, string newPassword)
    {
      lock (this.accounts)
      {
        Account account;
        if (!this.accounts.TryGetValue(username, out account) || account.Password != oldPassword)
        {
          return false;
        }

        account.Password = newPassword;
        return true;
      }
    }

    public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) => throw new NotSupportedException();

    public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();

    public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();

    public override int GetNumberOfUsersOnline() => throw new NotSupportedException();

    public override string GetPassword(string username, string answer) => throw new NotSupportedException();

    public override string GetUserNameByEmail(string email) => throw new NotSupportedException();

    public override string ResetPassword(string username, string answer) => throw new NotSupportedException();

    public override bool UnlockUser(string userName) => throw new NotSupportedException();

    private MembershipUser ToUser(Account account)
    {
      return new MembershipUser(this.Name, account.UserName, account.UserName, account.Email, null, account.Comment, account.IsApproved, false, account.Created, DateTime.MinValue, DateTime.MinValue, account.Created, DateTime.MinValue);
    }

    private class Account
    {
      public string UserName { get; set; }

      public string Password { get; set; }

      public string Email { get; set; }

      public string Comment { get; set; }

      public bool IsApproved { get; set; }

      public DateTime Created { get; set; }
    }
  }

  public class MemoryRoleProvider : RoleProvider
  {
    private readonly Dictionary<string, HashSet<string>> roles = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

    public override string ApplicationName { get; set; }

    /// <summary>
    /// A role that already exists is silently kept, whereas SqlRoleProvider throws a
    /// ProviderException.
    /// </summary>
    public override void CreateRole(string roleName)
    {
      lock (this.roles)
      {
        if (!this.roles.ContainsKey(roleName))
        {
          this.roles[roleName] = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }
      }
    }

    public override bool RoleExists(string roleName)
    {
      lock (this.roles)
      {
        return this.roles.ContainsKey(roleName);
      }
    }

    /// <summary>
    /// A role that was never created throws KeyNotFoundException, where SqlRoleProvider throws a
    /// ProviderException. A user who is already in the role is accepted silently, which
    /// SqlRoleProvider refuses with a ProviderException.
    /// </summary>
    public override void AddUsersToRoles(string[] usernames, string[] roleNames)
    {
      lock (this.roles)
      {
        foreach (var roleName in roleNames)
        {
          this.roles[roleName].UnionWith(usernames);
        }
      }
    }

    public override bool IsUserInRole(string username, string roleName)
    {
      lock (this.roles)
      {
        HashSet<string> users;
        return this.roles.TryGetValue(roleName, out users) && users.Contains(username);
      }
    }

    public override string[] GetRolesForUser(string username)
    {
      lock (this.roles)
      {
        return this.roles.Where(r => r.Value.Contains(username)).Select(r => r.Key).ToArray();
      }
    }

    public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) => throw new NotSupportedException();

    public override string[] FindUsersInRole(string roleName, string usernameToMatch) => throw new NotSupportedException();

    public override string[] GetAllRoles() => throw new NotSupportedException();

    public override string[] GetUsersInRole(string roleName) => throw new NotSupportedException();

    public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) => throw new NotSupportedException();
  }
}
