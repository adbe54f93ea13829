// Stand-in for the content-management host's user profile: a user's full name, e-mail, comment
// and custom properties, kept for the user as they are set (custom properties are stored at once,
// so Save has nothing left to write).
namespace Sitecore.Security.Accounts
{
  using System;
  using System.Collections.Generic;

  public class UserProfile
  {
    private static readonly Dictionary<string, Dictionary<string, string>> Saved = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

    private readonly Dictionary<string, string> values;

    public UserProfile(string userName)
    {
      lock (Saved)
      {
        if (!Saved.TryGetValue(userName, out this.values))
        {
          this.values = new Dictionary<string, string>();
          Saved[userName] = this.values;
        }
      }
    }

    public string FullName
    {
      get { return this.GetCustomProperty("FullName"); }
      set { this.SetCustomProperty("FullName", value); }
    }

    public string Email
    {
      get { return this.GetCustomProperty("Email"); }
      set { this.SetCustomProperty("Email", value); }
    }

    public string Comment
    {
      get { return this.GetCustomProperty("Comment"); }
      set { this.SetCustomProperty("Comment", value); }
    }

    public string GetCustomProperty(string propertyName)
    {
      string value;
      return this.values.TryGetValue(propertyName, out value) ? value : string.Empty;
    }

    public void SetCustomProperty(string propertyName, string value)
    {
      lock (Saved)
      {
        this.values[propertyName] = value;
      }
    }

    public void Save()
    {
    }

    internal static void Delete(string userName)
    {
      lock (Saved)
      {
        Saved.Remove(userName);
      }
    }
  }
}
