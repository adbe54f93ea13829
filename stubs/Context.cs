// Stand-in for the content-management host's request context: the current site, database,
// language, culture, user and job, which the program that hosts the library sets.
namespace Sitecore
{
  using System.Globalization;
  using Sitecore.Data;
  using Sitecore.Globalization;
  using Sitecore.Jobs;
  using Sitecore.Security.Accounts;
  using Sitecore.Sites;

  public static class Context
  {
    private static Language language;
    private static User user;

    public static SiteContext Site { get; set; }

    public static Database Database { get; set; }

    public static Job Job { get; set; }

    public static Language Language
    {
      get { return language ?? Language.Parse(CultureInfo.CurrentUICulture.Name); }
      set { language = value; }
    }

    public static CultureInfo Culture
    {
      get { return Language.CultureInfo; }
    }

    public static User User
    {
      get { return user ?? (user = User.FromName("extranet\\Anonymous", false)); }
      set { user = value; }
    }
  }
}
