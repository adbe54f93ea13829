// Stand-in for the content-management host's cache manager. The stand-in host keeps no caches, so
// there is nothing to clear.
namespace Sitecore.Caching
{
  public static class CacheManager
  {
    public static void ClearAllCaches()
    {
    }
  }
}
