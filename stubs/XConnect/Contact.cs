// Stand-in for the content-management host's xConnect contact: a visitor whose facets are kept
// by name.
namespace Sitecore.XConnect
{
  using System;
  using System.Collections.Generic;

  [Serializable]
  public class Contact
  {
    internal Dictionary<string, Facet> Facets { get; } = new Dictionary<string, Facet>();

    public T GetFacet<T>(string name) where T : Facet
    {
      Facet facet;
      return this.Facets.TryGetValue(name, out facet) ? facet as T : null;
    }
  }
}
