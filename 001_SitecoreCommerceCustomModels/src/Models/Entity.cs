/*
 * Base for the model entities. It holds a string-keyed dictionary of extra values that is created
 * on first use, plus helpers subclasses use to clear those values on themselves and on child
 * entities.
 */
namespace Sitecore.Commerce.CustomModels.Models
{
  using System;
  using System.Collections.Generic;
  using Sitecore.XConnect.Schema;

  [Serializable]
  [DoNotIndex]
  public abstract class Entity
  {
    internal Dictionary<string, object> _Properties;

    internal Dictionary<string, object> Properties
    {
      get
      {
        // Created on first access, so even after null is assigned the getter returns a dictionary.
        return this._Properties ?? (this._Properties = new Dictionary<string, object>());
      }
      set
      {
        this._Properties = value;
      }
    }

    public void SetPropertyValue(string key, object value)
    {
      this.Properties[key] = value;
    }

    public void SetPropertyValue(string key)
    {
      this.Properties[key] = null;
    }

    public object GetPropertyValue(string key)
    {
      // Uses the indexer, so a missing key throws KeyNotFoundException; check ContainsKey first.
      return this.Properties[key];
    }

    public Dictionary<string, object> GetProperties()
    {
      return this.Properties;
    }

    public bool ContainsKey(string key)
    {
      return this.Properties.ContainsKey(key);
    }

    public virtual void RemoveAllProperties()
    {
      // Replaces the dictionary rather than clearing it, and only when it holds entries, so a
      // dictionary returned earlier by GetProperties keeps its old contents.
      if (this._Properties != null && this._Properties.Count > 0)
      {
        this._Properties = new Dictionary<string, object>();
      }
    }

    public void RemoveAllPropertiesFromEntity(Entity entity)
    {
      entity?.RemoveAllProperties();
    }

    public void RemoveCollectionProperties<T>(List<T> children) where T : Entity
    {
      if (children is null || children.Count <= 0)
        return;

      foreach(var item in children)
      {
        item.RemoveAllProperties();
      }
    }
  }
}
