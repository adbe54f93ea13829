// Stand-in for the content-management host's xConnect contact: a visitor whose facets are kept
// by name.
namespace Sitecore.XConnect
{
  using System;
  using System.Collections.Generic;

  [Serializable]
  public class Contact
  {
    public Contact(params ContactIdentifier[] identifiers)
    {
      this.Identifiers = new List<ContactIdentifier>(identifiers);
    }

    public List<ContactIdentifier> Identifiers { get; }

    internal Dictionary<string, Facet> Facets { get; } = new Dictionary<string, Facet>();

    public T GetFacet<T>(string name) where T : Facet
    {
      Facet facet;
      return this.Facets.TryGetValue(name, out facet) ? facet as T : null;
    }
  }
}
