// Stand-in for the content-management host's xConnect event: something that happened at a time,
// of the kind named by its definition id.
namespace Sitecore.XConnect
{
  using System;

  [Serializable]
  public class Event
  {
    public Event(Guid definitionId, DateTime timestamp)
    {
      this.DefinitionId = definitionId;
      this.Timestamp = timestamp;
    }

    public Guid DefinitionId { get; set; }

    public DateTime Timestamp { get; set; }
  }
}
