/*
 * Bundles a database cache disabler, a bulk update context and an event disabler into one
 * disposable object. The constructor opens all three; Dispose closes them.
 */
using System;
using Sitecore.Data;
using Sitecore.Data.Events;

namespace Sitecore.Commerce.Services.Products
{
  public class SynchronizationContext : IDisposable
  {
    private readonly DatabaseCacheDisabler _databaseCacheDisabler;
    private readonly BulkUpdateContext _bulkUpdateContext;
    private readonly EventDisabler _eventDisabler;

    private bool _isDisposed;

    public SynchronizationContext()
    {
      _databaseCacheDisabler = new DatabaseCacheDisabler();
      _bulkUpdateContext = new BulkUpdateContext();
      _eventDisabler = new EventDisabler();
    }

    ~SynchronizationContext()
    {
      Dispose(false);
    }

    public DatabaseCacheDisabler DatabaseCacheDisabler
    {
      get
      {
        return _databaseCacheDisabler;
      }
    }

    public BulkUpdateContext BulkUpdateContext
    {
      get
      {
        return _bulkUpdateContext;
      }
    }

    public EventDisabler EventDisabler
    {
      get
      {
        return _eventDisabler;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // Makes a second Dispose call do nothing, so the three scopes are never disposed twice.
      if (_isDisposed)
      {
        return;
      }

      // Only an explicit Dispose closes the scopes; the finalizer path just marks the object
      // disposed.
      if (disposing)
      {
        _databaseCacheDisabler.Dispose();
        _bulkUpdateContext.Dispose();
        _eventDisabler.Dispose();
      }

      _isDisposed = true;
    }
  }
}
