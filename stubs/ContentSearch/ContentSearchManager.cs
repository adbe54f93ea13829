// Stand-in for the content-management host's search indexes: the indexes named in the
// configuration (contentSearch/indexes/index with name, database and root), each a document per
// item below its root. A running index follows the item database at once, as item events would
// update it; a paused or stopped index answers from the documents it held when it was paused or
// last rebuilt, until it resumes or is rebuilt.
namespace Sitecore.ContentSearch
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using Sitecore.Configuration;
  using Sitecore.ContentSearch.Security;
  using Sitecore.Data;
  using Sitecore.Data.Items;
  using Sitecore.ContentSearch.SearchTypes;

  public interface ISearchIndex
  {
    string Name { get; }

    void PauseIndexing();

    void ResumeIndexing();

    void StopIndexing();

    void Rebuild();

    IProviderSearchContext CreateSearchContext();

    IProviderSearchContext CreateSearchContext(SearchSecurityOptions options);
  }

  public interface IProviderSearchContext : IDisposable
  {
    IQueryable<TItem> GetQueryable<TItem>() where TItem : SearchResultItem, new();
  }

  public static class ContentSearchManager
  {
    private static readonly Dictionary<string, ItemIndex> indexes = new Dictionary<string, ItemIndex>();
    private static XmlDocument loadedConfiguration;

    public static IEnumerable<ISearchIndex> Indexes
    {
      get
      {
        lock (indexes)
        {
          if (loadedConfiguration != Factory.Configuration)
          {
            indexes.Clear();
            loadedConfiguration = Factory.Configuration;
            var nodes = Factory.GetConfigNode("contentSearch/indexes");
            foreach (var node in nodes == null ? Enumerable.Empty<XmlElement>() : nodes.ChildNodes.OfType<XmlElement>())
            {
              var index = new ItemIndex(node.GetAttribute("name"), Database.GetDatabase(node.GetAttribute("database")), node.GetAttribute("root"));
              indexes[index.Name] = index;
            }
          }

          return indexes.Values.ToList();
        }
      }
    }

    public static ISearchIndex GetIndex(string name)
    {
      var index = Indexes.SingleOrDefault(i => i.Name == name);
      if (index == null)
      {
        throw new InvalidOperationException("Search index not found: " + name);
      }

      return index;
    }
  }

  public class ItemIndex : ISearchIndex
  {
    private readonly Database database;
    private readonly string root;
    private List<Item> snapshot;

    public ItemIndex(string name, Database database, string root)
    {
      this.Name = name;
      this.database = database;
      this.root = root;
    }

    public string Name { get; private set; }

    /// <summary>Gets whether the index answers from a snapshot instead of following the database.</summary>
    public bool IsPaused
    {
      get { return this.snapshot != null; }
    }

    public int RebuildCount { get; private set; }

    public void PauseIndexing()
    {
      this.snapshot = this.snapshot ?? this.Crawl();
    }

    public void ResumeIndexing()
    {
      this.snapshot = null;
    }

    public void StopIndexing()
    {
      this.PauseIndexing();
    }

    public void Rebuild()
    {
      this.RebuildCount++;
      this.snapshot = this.IsPaused ? this.Crawl() : null;
    }

    public IProviderSearchContext CreateSearchContext()
    {
      return this.CreateSearchContext(SearchSecurityOptions.Default);
    }

    public IProviderSearchContext CreateSearchContext(SearchSecurityOptions options)
    {
      // This stub ignores the security options, so results are never filtered by the reader's
      // access to items, as the host's search context can do.
      return new ItemSearchContext(this);
    }

    internal IEnumerable<Item> Documents()
    {
      return this.snapshot ?? this.Crawl();
    }

    private List<Item> Crawl()
    {
      var rootItem = this.database.GetItem(this.root);
      var items = new List<Item>();
      if (rootItem != null)
      {
        this.Collect(rootItem, items);
      }

      return items;
    }

    private void Collect(Item item, List<Item> items)
    {
      items.Add(item);
      foreach (var child in item.Children.ToList())
      {
        this.Collect(child, items);
      }
    }

    private sealed class ItemSearchContext : IProviderSearchContext
    {
      private readonly ItemIndex index;

      public ItemSearchContext(ItemIndex index)
      {
        this.index = index;
      }

      public IQueryable<TItem> GetQueryable<TItem>() where TItem : SearchResultItem, new()
      {
        var language = Context.Language.Name;
        // In this stub, queries run as LINQ to Objects over the crawled items, so any expression
        // works; the host's search providers translate the query and throw on expressions they do
        // not support.
        return this.index.Documents().Select(item => SearchResultItem.FromItem<TItem>(item, language)).ToList().AsQueryable();
      }

      public void Dispose()
      {
      }
    }
  }
}

namespace Sitecore.ContentSearch.Security
{
  public enum SearchSecurityOptions
  {
    Default,
    DisableSecurityCheck
  }
}

namespace Sitecore.ContentSearch.SearchTypes
{
  using System.Collections.Generic;
  using Sitecore.Data;
  using Sitecore.Data.Items;

  /// <summary>An indexed item: its ID, name, template, language and stored fields.</summary>
  public class SearchResultItem
  {
    private readonly Dictionary<string, string> fields = new Dictionary<string, string>();
    private Item item;

    public ID ItemId { get; set; }

    public string Name { get; set; }

    public ID TemplateId { get; set; }

    public string Language { get; set; }

    public string this[string key]
    {
      get
      {
        string value;
        return this.fields.TryGetValue(key, out value) ? value : null;
      }

      set
      {
        this.fields[key] = value;
      }
    }

    public Item GetItem()
    {
      return this.item == null ? null : this.item.Database.GetItem(this.item.ID);
    }

    /// <summary>Makes the document of an item; the stand-in keeps one latest version per item, in the language indexed.</summary>
    internal static TItem FromItem<TItem>(Item item, string language) where TItem : SearchResultItem, new()
    {
      var document = new TItem { ItemId = item.ID, Name = item.Name, TemplateId = item.TemplateID, Language = language };
      document.item = item;
      document["_latestversion"] = "1";
      document["_path"] = item.Paths.FullPath;
      return document;
    }
  }
}
