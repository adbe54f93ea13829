// Stand-in for the content-management host's xConnect client configuration: gives a client for a
// configuration path.
namespace Sitecore.XConnect.Client.Configuration
{
  public static class SitecoreXConnectClientConfiguration
  {
    public static XConnectClient GetClient(string configPath)
    {
      return new XConnectClient();
    }
  }
}
