/*
 * The property bag of requests, results and request contexts: values by name, where a name that
 * was never set reads as null.
 */
namespace Sitecore.Commerce.Services
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Holds named values of a request, a result or a request context.
  /// </summary>
  [Serializable]
  public class PropertyCollection
  {
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    /// <summary>
    /// Gets or sets the value of the named property; an unset name reads as null.
    /// </summary>
    public object this[string name]
    {
      get
      {
        object value;
        return this.values.TryGetValue(name, out value) ? value : null;
      }

      set
      {
        this.values[name] = value;
      }
    }

    /// <summary>
    /// Tells whether the named property has been set.
    /// </summary>
    public bool ContainsProperty(string name)
    {
      return this.values.ContainsKey(name);
    }
  }
}
