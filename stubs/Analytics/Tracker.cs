// Stand-in for the content-management host's analytics tracker: the current visit's contact and
// page, on which page events and goals are registered, and the marketing definitions that name
// them. The host starts a visit by setting Tracker.Current; the definitions are read from the
// configuration's marketingDefinitions/pageEvents and marketingDefinitions/goals nodes.
namespace Sitecore.Analytics
{
  using Sitecore.Analytics.Tracking;
  using Sitecore.Marketing;

  public interface ITracker
  {
    Contact Contact { get; }

    IPageContext CurrentPage { get; }
  }

  public static class Tracker
  {
    public static ITracker Current { get; set; }

    public static MarketingDefinitions MarketingDefinitions { get; } = new MarketingDefinitions();
  }

  public class TrackerVisit : ITracker
  {
    public TrackerVisit(Contact contact, string url)
    {
      this.Contact = contact;
      this.CurrentPage = new PageContext(url);
    }

    public Contact Contact { get; }

    public IPageContext CurrentPage { get; }
  }
}
