// Stand-in for the content-management host's security switch: while an instance is open, the
// host's item security checks are off. The stand-in host checks no item security, so it only
// marks the scope.
namespace Sitecore.SecurityModel
{
  using System;

  public sealed class SecurityDisabler : IDisposable
  {
    [ThreadStatic]
    private static int depth;

    public SecurityDisabler()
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
}
