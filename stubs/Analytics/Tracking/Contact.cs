// Stand-in for the content-management host's tracked contact and page: the visitor, how far it is
// identified, and the page events and outcomes registered on the current page.
namespace Sitecore.Analytics.Tracking
{
  using System.Collections.Generic;
  using Sitecore.Analytics.Model;
  using Sitecore.Analytics.Model.Entities;

  public class Contact
  {
    public System.Guid ContactId { get; } = System.Guid.NewGuid();

    public ContactIdentificationLevel IdentificationLevel { get; set; } = ContactIdentificationLevel.Anonymous;

    public List<ContactIdentifier> Identifiers { get; } = new List<ContactIdentifier>();
  }

  public interface IPageContext
  {
    string Url { get; }

    void Register(PageEventData pageEvent);

    void RegisterOutcome(Sitecore.Analytics.Data.OutcomeData outcome);
  }

  public class PageContext : IPageContext
  {
    public PageContext(string url)
    {
      this.Url = url;
    }

    public string Url { get; }

    public List<PageEventData> PageEvents { get; } = new List<PageEventData>();

    public List<Sitecore.Analytics.Data.OutcomeData> Outcomes { get; } = new List<Sitecore.Analytics.Data.OutcomeData>();

    public void Register(PageEventData pageEvent)
    {
      this.PageEvents.Add(pageEvent);
    }

    public void RegisterOutcome(Sitecore.Analytics.Data.OutcomeData outcome)
    {
      this.Outcomes.Add(outcome);
    }
  }
}
