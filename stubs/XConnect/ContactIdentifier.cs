// Stand-in for the content-management host's xConnect contact identifiers and references: a
// contact is known by a source and an identifier within it.
namespace Sitecore.XConnect
{
  using System;

  public enum ContactIdentifierType
  {
    Anonymous,
    Known
  }

  [Serializable]
  public class ContactIdentifier
  {
    public ContactIdentifier(string source, string identifier, ContactIdentifierType identifierType)
    {
      this.Source = source;
      this.Identifier = identifier;
      this.IdentifierType = identifierType;
    }

    public string Source { get; }

    public string Identifier { get; }

    public ContactIdentifierType IdentifierType { get; }
  }

  public class IdentifiedContactReference
  {
    public IdentifiedContactReference(string source, string identifier)
    {
      this.Source = source;
      this.Identifier = identifier;
    }

    public string Source { get; }

    public string Identifier { get; }
  }

  public class ContactExpandOptions
  {
    public ContactExpandOptions(params string[] facetKeys)
    {
      this.FacetKeys = facetKeys;
    }

    public string[] FacetKeys { get; }
  }
}
