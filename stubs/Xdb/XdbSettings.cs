// Stand-in for the content-management host's xDB settings: whether xDB is enabled, read from the
// setting Xdb.Enabled (true unless it says false).
namespace Sitecore.Xdb.Configuration
{
  using Sitecore.Configuration;

  public static class XdbSettings
  {
    public static bool Enabled
    {
      get { return !string.Equals(Settings.GetSetting("Xdb.Enabled", "true"), "false", System.StringComparison.OrdinalIgnoreCase); }
    }
  }
}
