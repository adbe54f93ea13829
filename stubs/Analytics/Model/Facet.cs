// Stand-in for the content-management host's analytics facet: a set of named attributes on a
// visitor, each declared with its type before it is read or written.
namespace Sitecore.Analytics.Model.Framework
{
  using System;
  using System.Collections.Generic;

  public interface IFacet
  {
  }

  [Serializable]
  public abstract class Facet : IFacet
  {
    private readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    protected void EnsureAttribute<T>(string name)
    {
      this.types[name] = typeof(T);
    }

    protected T GetAttribute<T>(string name)
    {
      this.Check<T>(name);
      object value;
      return this.values.TryGetValue(name, out value) ? (T)value : default(T);
    }

    protected void SetAttribute<T>(string name, T value)
    {
      this.Check<T>(name);
      this.values[name] = value;
    }

    private void Check<T>(string name)
    {
      Type type;
      if (!this.types.TryGetValue(name, out type))
      {
        throw new InvalidOperationException("The facet attribute " + name + " is not declared.");
      }

      if (type != typeof(T))
      {
        throw new InvalidCastException("The facet attribute " + name + " is declared as " + type.Name + ", not " + typeof(T).Name + ".");
      }
    }
  }
}
