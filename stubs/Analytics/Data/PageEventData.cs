// Stand-in for the content-management host's page event data as a caller hands it to a page's
// Register: the recorded page event model, built from a name and a definition id.
namespace Sitecore.Analytics.Data
{
  using System;

  public class PageEventData : Sitecore.Analytics.Model.PageEventData
  {
    public PageEventData(string name, Guid pageEventDefinitionId) : base(name, pageEventDefinitionId)
    {
    }
  }
}
