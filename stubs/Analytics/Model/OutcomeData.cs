// Stand-in for the content-management host's outcome model as a visit records it: the outcome
// definition reached, when, in which currency and for what monetary value, with custom values.
namespace Sitecore.Analytics.Model
{
  using System;

  public class OutcomeData : Sitecore.Analytics.Model.Entities.Entity
  {
    public Guid OutcomeDefinitionId { get; set; }

    public DateTime Timestamp { get; set; } = DateTime.UtcNow;

    public string CurrencyCode { get; set; }

    public decimal MonetaryValue { get; set; }
  }
}
