// Stand-in for the content-management host's xConnect client: contacts and their facets kept in
// memory for the process. Additions and facet changes are queued and take effect on Submit, as
// the collection service applies a batch.
namespace Sitecore.XConnect.Client
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public class XConnectClient : IDisposable
  {
    private static readonly List<Contact> Store = new List<Contact>();
    private readonly List<Action> batch = new List<Action>();

    public void AddContact(Contact contact)
    {
      this.batch.Add(() => { lock (Store) { Store.Add(contact); } });
    }

    public void SetFacet(Contact contact, string facetKey, Facet facet)
    {
      this.batch.Add(() => contact.Facets[facetKey] = facet);
    }

    public void Submit()
    {
      this.batch.ForEach(a => a());
      this.batch.Clear();
    }

    public T Get<T>(IdentifiedContactReference reference, ContactExpandOptions options) where T : Contact
    {
      return (T)this.Get(reference, options);
    }

    public Contact Get(IdentifiedContactReference reference, ContactExpandOptions options)
    {
      lock (Store)
      {
        return Store.FirstOrDefault(c => c.Identifiers.Any(i => i.Source == reference.Source && i.Identifier == reference.Identifier));
      }
    }

    public void Dispose()
    {
      this.batch.Clear();
    }
  }
}
