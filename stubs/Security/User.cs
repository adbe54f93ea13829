// Stand-in for the content-management host's user account: an account of the ASP.NET membership
// provider that the application configures (stubs/Security/MemoryMembershipProvider.cs in the
// example and tests), with its roles and its profile.
namespace Sitecore.Security.Accounts
{
  using System.Web.Security;

  public class User
  {
    private UserProfile profile;

    protected User(string name, bool isAuthenticated)
    {
      this.Name = name;
      this.IsAuthenticated = isAuthenticated;
    }

    public string Name { get; private set; }

    public bool IsAuthenticated { get; private set; }

    public UserProfile Profile
    {
      get { return this.profile ?? (this.profile = new UserProfile(this.Name)); }
    }

    public UserRoles Roles
    {
      get { return new UserRoles(this.Name); }
    }

    public static User FromName(string userName, bool isAuthenticated)
    {
      return new User(userName, isAuthenticated);
    }

    public static bool Exists(string userName)
    {
      return Membership.GetUser(userName) != null;
    }

    public static User Create(string userName, string password)
    {
      Membership.CreateUser(userName, password);
      return FromName(userName, true);
    }

    /// <summary>
    /// Only direct membership in the role provider counts here; the host's own check also counts
    /// roles that the user holds through other roles.
    /// </summary>
    public bool IsInRole(Role role)
    {
      return System.Web.Security.Roles.IsUserInRole(this.Name, role.Name);
    }

    public void Delete()
    {
      Membership.DeleteUser(this.Name, true);
      UserProfile.Delete(this.Name);
    }
  }

  public class UserRoles
  {
    private readonly string userName;

    public UserRoles(string userName)
    {
      this.userName = userName;
    }

    public void Add(Role role)
    {
      System.Web.Security.Roles.AddUserToRole(this.userName, role.Name);
    }
  }

  public class Role
  {
    private Role(string name)
    {
      this.Name = name;
    }

    public string Name { get; private set; }

    public static bool Exists(string roleName)
    {
      return System.Web.Security.Roles.RoleExists(roleName);
    }

    public static Role FromName(string roleName)
    {
      return new Role(roleName);
    }
  }
}
