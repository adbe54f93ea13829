// Stand-in for the content-management host's item database: items kept in memory, found by path
// or by ID.
namespace Sitecore.Data
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Data.Items;

  /// <summary>
  /// Keeps one database per name, made empty on first request for any name; an item is found by ID,
  /// or by scanning all items for a case-insensitive full path without trailing slashes.
  /// </summary>
  public class Database
  {
    private static readonly Dictionary<string, Database> databases = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<ID, Item> items = new Dictionary<ID, Item>();

    public Database(string name)
    {
      this.Name = name;
    }

    public string Name { get; private set; }

    public static Database GetDatabase(string name)
    {
      lock (databases)
      {
        Database database;
        if (!databases.TryGetValue(name, out database))
        {
          database = new Database(name);
          databases[name] = database;
        }

        return database;
      }
    }

    public Item GetItem(ID id)
    {
      Item item;
      return id != (ID)null && this.items.TryGetValue(id, out item) ? item : null;
    }

    public Item GetItem(string pathOrId)
    {
      if (ID.IsID(pathOrId))
      {
        return this.GetItem(ID.Parse(pathOrId));
      }

      var path = pathOrId.TrimEnd('/');
      return this.items.Values.FirstOrDefault(i => string.Equals(i.Paths.FullPath, path, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Adds an item under the parent (null for a root item).</summary>
    public Item AddItem(string name, Item parent, ID id = null, ID templateId = null)
    {
      var item = new Item(id ?? ID.NewID, name, templateId ?? ID.Null, this, parent);
      this.items[item.ID] = item;
      return item;
    }

    internal void RemoveItem(Item item)
    {
      foreach (var child in item.Children.ToList())
      {
        this.RemoveItem(child);
      }

      this.items.Remove(item.ID);
    }
  }
}
