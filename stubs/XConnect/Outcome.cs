// Stand-in for the content-management host's xConnect outcome: an event that carries a monetary
// value in a currency.
namespace Sitecore.XConnect
{
  using System;

  [Serializable]
  public class Outcome : Event
  {
    public Outcome(Guid definitionId, DateTime timestamp, string currencyCode, decimal monetaryValue) : base(definitionId, timestamp)
    {
      this.CurrencyCode = currencyCode;
      this.MonetaryValue = monetaryValue;
    }

    public string CurrencyCode { get; set; }

    public decimal MonetaryValue { get; set; }
  }
}
