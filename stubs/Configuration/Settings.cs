// Stand-in for the content-management host's settings: reads <settings><setting name value/>
// from the loaded configuration.
namespace Sitecore.Configuration
{
  public static class Settings
  {
    public static string GetSetting(string name)
    {
      return GetSetting(name, string.Empty);
    }

    public static string GetSetting(string name, string defaultValue)
    {
      var node = Factory.GetConfigNode("settings/setting[@name='" + name + "']");
      return node == null || node.Attributes["value"] == null ? defaultValue : node.Attributes["value"].Value;
    }

    public static class Indexing
    {
      static Indexing()
      {
        Enabled = true;
      }

      public static bool Enabled { get; set; }
    }
  }
}
