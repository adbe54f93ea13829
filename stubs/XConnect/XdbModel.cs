// Stand-in for the content-management host's xConnect model: the named, versioned set of types,
// contact facets and event types that the collection store accepts, built by XdbModelBuilder.
namespace Sitecore.XConnect
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class XdbModelVersion
  {
    public XdbModelVersion(int major, int minor)
    {
      this.Major = major;
      this.Minor = minor;
    }

    public int Major { get; }

    public int Minor { get; }

    public override string ToString() => this.Major + "." + this.Minor;
  }

  public class XdbModel
  {
    internal XdbModel(string name, XdbModelVersion version, IList<XdbModel> referencedModels, IList<Type> types, IDictionary<string, Type> facets, IList<Type> eventTypes)
    {
      this.Name = name;
      this.Version = version;
      this.ReferencedModels = referencedModels.ToList();
      this.Types = types.ToList();
      this.Facets = new Dictionary<string, Type>(facets);
      this.EventTypes = eventTypes.ToList();
    }

    public string Name { get; }

    public XdbModelVersion Version { get; }

    public string FullName => this.Name + ", " + this.Version;

    public IReadOnlyList<XdbModel> ReferencedModels { get; }

    public IReadOnlyList<Type> Types { get; }

    /// <summary>Contact facet types by facet key.</summary>
    public IReadOnlyDictionary<string, Type> Facets { get; }

    public IReadOnlyList<Type> EventTypes { get; }

    /// <summary>Whether this model or one it references knows the type.</summary>
    public bool Knows(Type type) => this.Types.Contains(type) || this.EventTypes.Contains(type) || this.Facets.Values.Contains(type) || this.ReferencedModels.Any(m => m.Knows(type));
  }

  public class XdbModelBuilder
  {
    private readonly string name;
    private readonly XdbModelVersion version;
    private readonly List<XdbModel> referencedModels = new List<XdbModel>();
    private readonly List<Type> types = new List<Type>();
    private readonly Dictionary<string, Type> facets = new Dictionary<string, Type>();
    private readonly List<Type> eventTypes = new List<Type>();

    public XdbModelBuilder(string modelName, XdbModelVersion version)
    {
      this.name = modelName;
      this.version = version;
    }

    public void ReferenceModel(XdbModel model)
    {
      this.referencedModels.Add(model);
    }

    public void RegisterType<T>()
    {
      this.Add(this.types, typeof(T));
    }

    public void DefineFacet<TEntity, TFacet>(string facetKey) where TFacet : Facet
    {
      if (!this.Known(typeof(TEntity)))
      {
        throw new InvalidOperationException(typeof(TEntity).Name + " is not known to model " + this.name);
      }

      if (this.facets.ContainsKey(facetKey))
      {
        throw new InvalidOperationException("Facet key " + facetKey + " is already defined");
      }

      this.facets.Add(facetKey, typeof(TFacet));
    }

    public void DefineEventType<T>() where T : Event
    {
      this.Add(this.eventTypes, typeof(T));
    }

    public XdbModel BuildModel()
    {
      return new XdbModel(this.name, this.version, this.referencedModels, this.types, this.facets, this.eventTypes);
    }

    private bool Known(Type type) => this.types.Contains(type) || this.eventTypes.Contains(type) || this.referencedModels.Any(m => m.Knows(type));

    private void Add(List<Type> list, Type type)
    {
      if (this.Known(type))
      {
        throw new InvalidOperationException(type.Name + " is already registered in model " + this.name);
      }

      list.Add(type);
    }
  }
}
