// Stand-in for the content-management host's analytics page event data and contact model: a page
// event or goal registered on a page, with its definition, time, text, value and custom values.
namespace Sitecore.Analytics.Model
{
  using System;
  using System.Collections.Generic;

  public enum ContactIdentificationLevel
  {
    None,
    Anonymous,
    Known
  }

  public class PageEventData : Sitecore.Analytics.Model.Entities.Entity
  {
    public PageEventData()
    {
    }

    public PageEventData(string name, Guid pageEventDefinitionId)
    {
      this.Name = name;
      this.PageEventDefinitionId = pageEventDefinitionId;
    }

    public string Name { get; set; }

    public Guid PageEventDefinitionId { get; set; }

    public DateTime DateTime { get; set; } = DateTime.UtcNow;

    public string Text { get; set; }

    public int Value { get; set; }
  }
}

namespace Sitecore.Analytics.Model.Entities
{
  using System.Collections.Generic;

  /// <summary>Something the tracker records in a visit and converts to xConnect.</summary>
  public abstract class Entity
  {
    public Dictionary<string, object> CustomValues { get; } = new Dictionary<string, object>();
  }

  public class ContactIdentifier
  {
    public ContactIdentifier(string source, string identifier)
    {
      this.Source = source;
      this.Identifier = identifier;
    }

    public string Source { get; }

    public string Identifier { get; }
  }
}
