// Stand-ins for the content-management host's content-editor search: the query that the search
// box puts into a command's url ("name:value" terms separated by ';', where "text" matches the item
// name), and the query over an index's documents below a root item that it turns into.
namespace Sitecore.ContentSearch.Utilities
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.ContentSearch.Linq.Common;
  using Sitecore.ContentSearch.SearchTypes;
  using Sitecore.Data.Items;

  public class SearchStringModel
  {
    public string Type { get; set; }

    public string Value { get; set; }

    public static IEnumerable<SearchStringModel> ExtractSearchQuery(string searchQuery)
    {
      return (searchQuery ?? string.Empty)
        .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(term => term.Split(new[] { ':' }, 2))
        .Select(parts => parts.Length == 2 ? new SearchStringModel { Type = parts[0].Trim(), Value = parts[1].Trim() } : new SearchStringModel { Type = "text", Value = parts[0].Trim() })
        .ToList();
    }
  }

  public static class LinqHelper
  {
    public static IQueryable<T> CreateQuery<T>(IProviderSearchContext context, IEnumerable<SearchStringModel> searchStringModels, Item startLocationItem, IEnumerable<IExecutionContext> executionContexts) where T : SearchResultItem, new()
    {
      var rootPath = startLocationItem.Paths.FullPath + "/";
      var query = context.GetQueryable<T>().Where(document => document["_path"].StartsWith(rootPath, StringComparison.OrdinalIgnoreCase));
      foreach (var model in searchStringModels)
      {
        var term = model;
        query = term.Type == "text"
          ? query.Where(document => document.Name.IndexOf(term.Value, StringComparison.OrdinalIgnoreCase) >= 0)
          : query.Where(document => string.Equals(document[term.Type], term.Value, StringComparison.OrdinalIgnoreCase));
      }

      return query;
    }
  }
}

namespace Sitecore.ContentSearch.SearchTypes
{
  /// <summary>A document as the content editor's search shows it, with the template as a short ID.</summary>
  public class SitecoreUISearchResultItem : SearchResultItem
  {
    public new string TemplateId
    {
      get { return base.TemplateId.ToShortID().ToString(); }
    }
  }
}
