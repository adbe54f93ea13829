// Stand-in for the content-management host's tracked outcome: an outcome definition reached by the
// contact, with its currency, monetary value and custom values, registered on the current page.
namespace Sitecore.Analytics.Data
{
  using System;
  using System.Collections.Generic;
  using Sitecore.Marketing.Definitions.Outcomes;

  public class OutcomeData
  {
    public OutcomeData(IOutcomeDefinition outcomeDefinition, string currencyCode, decimal monetaryValue)
    {
      this.OutcomeDefinition = outcomeDefinition;
      this.CurrencyCode = currencyCode;
      this.MonetaryValue = monetaryValue;
    }

    public IOutcomeDefinition OutcomeDefinition { get; }

    public string CurrencyCode { get; }

    public decimal MonetaryValue { get; }

    public DateTime Timestamp { get; } = DateTime.UtcNow;

    public Dictionary<string, string> CustomValues { get; } = new Dictionary<string, string>();
  }
}
