// Stand-in for the content-management host's standard xConnect collection model: it holds the
// Contact entity and the search event that custom models build on, and sets a contact's personal
// information facet.
namespace Sitecore.XConnect.Collection.Model
{
  using System;
  using Sitecore.XConnect.Client;

  public static class CollectionModel
  {
    public static XdbModel Model { get; } = Build();

    public static void SetPersonal(XConnectClient client, Contact contact, PersonalInformation facet)
    {
      client.SetFacet(contact, PersonalInformation.DefaultFacetKey, facet);
    }

    private static XdbModel Build()
    {
      var builder = new XdbModelBuilder("Sitecore.XConnect.Collection.Model", new XdbModelVersion(10, 0));
      builder.RegisterType<Contact>();
      builder.DefineEventType<SearchEvent>();
      return builder.BuildModel();
    }
  }

  [Serializable]
  public class PersonalInformation : Facet
  {
    public const string DefaultFacetKey = "Personal";

    public string FirstName { get; set; }

    public string LastName { get; set; }
  }

  [Serializable]
  public class SearchEvent : Event
  {
    public static readonly Guid DefinitionIdValue = new Guid("{0E3A4F7B-5D2C-4B8E-9A61-3C7F2D18B954}");

    public SearchEvent(DateTime timestamp) : base(DefinitionIdValue, timestamp)
    {
    }
  }
}
