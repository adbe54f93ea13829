// Stand-in for the content-management host's marketing definitions: page event, goal and outcome
// definitions found by name, read from the configuration's marketingDefinitions node
// (<pageEvents><pageEvent name="..." id="{...}" /></pageEvents>, and goals/goal and
// outcomes/outcome alike).
namespace Sitecore.Marketing
{
  using System;
  using System.Xml;
  using Sitecore.Configuration;
  using Sitecore.Marketing.Definitions.Goals;
  using Sitecore.Marketing.Definitions.Outcomes;
  using Sitecore.Marketing.Definitions.PageEvents;

  /// <summary>
  /// Each lookup by name reads the configuration node again and returns a new definition from the
  /// first child whose name attribute matches exactly; a missing node or name gives null, and a
  /// match without an id attribute throws.
  /// </summary>
  public class MarketingDefinitions
  {
    public DefinitionManager<IPageEventDefinition> PageEvents { get; } = new DefinitionManager<IPageEventDefinition>("pageEvents");

    public DefinitionManager<IGoalDefinition> Goals { get; } = new DefinitionManager<IGoalDefinition>("goals");

    public DefinitionManager<IOutcomeDefinition> Outcomes { get; } = new DefinitionManager<IOutcomeDefinition>("outcomes");
  }

  public class DefinitionManager<T> where T : class, IDefinition
  {
    private readonly string nodeName;

    public DefinitionManager(string nodeName)
    {
      this.nodeName = nodeName;
    }

    public T this[string name]
    {
      get
      {
        var node = Factory.GetConfigNode("marketingDefinitions/" + this.nodeName);
        foreach (XmlNode child in node?.ChildNodes ?? (XmlNodeList)new XmlDocument().ChildNodes)
        {
          if (child.Attributes?["name"]?.Value == name)
          {
            return new Definition(name, new Guid(child.Attributes["id"].Value)) as T;
          }
        }

        return null;
      }
    }
  }

  public interface IDefinition
  {
    Guid Id { get; }

    string Name { get; }
  }

  internal class Definition : IPageEventDefinition, IGoalDefinition, IOutcomeDefinition
  {
    public Definition(string name, Guid id)
    {
      this.Name = name;
      this.Id = id;
    }

    public Guid Id { get; }

    public string Name { get; }
  }
}

namespace Sitecore.Marketing.Definitions.Goals
{
  public interface IGoalDefinition : IDefinition
  {
  }
}

namespace Sitecore.Marketing.Definitions.PageEvents
{
  public interface IPageEventDefinition : IDefinition
  {
  }
}

namespace Sitecore.Marketing.Definitions.Outcomes
{
  public interface IOutcomeDefinition : IDefinition
  {
  }
}
