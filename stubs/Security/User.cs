// Stand-in for the content-management host's user account.
namespace Sitecore.Security.Accounts
{
  public class User
  {
    protected User(string name, bool isAuthenticated)
    {
      this.Name = name;
      this.IsAuthenticated = isAuthenticated;
    }

    public string Name { get; private set; }

    public bool IsAuthenticated { get; private set; }

    public static User FromName(string userName, bool isAuthenticated)
    {
      return new User(userName, isAuthenticated);
    }
  }
}
