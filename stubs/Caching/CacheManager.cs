// Stand-in for the content-management host's cache manager. The stand-in host keeps no caches, so
// clearing them counts the clears.
namespace Sitecore.Caching
{
  public static class CacheManager
  {
    public static int ClearCount { get; private set; }

    public static void ClearAllCaches()
    {
      ClearCount++;
    }
  }
}
