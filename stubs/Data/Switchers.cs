// Stand-ins for the content-management host's scopes around bulk item work: while an instance is
// open, writes count as a bulk update, the database caches are bypassed or not written, and item
// events are not raised. The stand-in host has no caches or item events, so they only mark the
// scope.
namespace Sitecore.Data
{
  using System;

  public abstract class Switch<T> : IDisposable where T : Switch<T>
  {
    [ThreadStatic]
    private static int depth;

    protected Switch()
    {
      depth++;
    }

    public static bool IsActive
    {
      get { return depth > 0; }
    }

    public void Dispose()
    {
      depth--;
    }
  }

  public sealed class BulkUpdateContext : Switch<BulkUpdateContext>
  {
  }

  public sealed class DatabaseCacheDisabler : Switch<DatabaseCacheDisabler>
  {
  }

  public sealed class CacheWriteDisabler : Switch<CacheWriteDisabler>
  {
  }
}

namespace Sitecore.Data.Events
{
  public sealed class EventDisabler : Sitecore.Data.Switch<EventDisabler>
  {
  }
}
