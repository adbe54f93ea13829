// Stand-in for the content-management host's search indexer: what it indexes (an item of the
// item database) and the base of the computed fields it calls for each item, which can turn a
// field of item ids into the names of those items.
namespace Sitecore.ContentSearch
{
  using System.Collections.Generic;
  using System.Linq;
  using Sitecore.Data;
  using Sitecore.Data.Items;

  public interface IIndexable
  {
  }

  public class SitecoreIndexableItem : IIndexable
  {
    public SitecoreIndexableItem(Item item)
    {
      this.Item = item;
    }

    public Item Item { get; private set; }

    public static implicit operator Item(SitecoreIndexableItem indexable)
    {
      return indexable == null ? null : indexable.Item;
    }
  }

  public abstract class BaseComputedField
  {
    public abstract object ComputeValue(IIndexable indexable);

    /// <summary>Gives the names of the items whose ids the field holds, separated by '|'.</summary>
    protected static List<string> IdsToNameList(Item item, string fieldName)
    {
      return item.Fields[fieldName].Value
        .Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries)
        .Select(id => item.Database.GetItem(ID.Parse(id)))
        .Where(named => named != null)
        .Select(named => named.Name)
        .ToList();
    }
  }
}
