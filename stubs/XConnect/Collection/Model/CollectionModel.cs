// Stand-in for the content-management host's standard xConnect collection model: it holds the
// Contact entity and the search event that custom models build on.
namespace Sitecore.XConnect.Collection.Model
{
  using System;

  public static class CollectionModel
  {
    public static XdbModel Model { get; } = Build();

    private static XdbModel Build()
    {
      var builder = new XdbModelBuilder("Sitecore.XConnect.Collection.Model", new XdbModelVersion(10, 0));
      builder.RegisterType<Contact>();
      builder.DefineEventType<SearchEvent>();
      return builder.BuildModel();
    }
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
