// Stand-in for the content-management host's tracked outcome as a caller registers it on the
// current page: the recorded outcome model, built from the outcome definition reached by the
// contact, its currency and monetary value.
namespace Sitecore.Analytics.Data
{
  using Sitecore.Marketing.Definitions.Outcomes;

  public class OutcomeData : Sitecore.Analytics.Model.OutcomeData
  {
    public OutcomeData(IOutcomeDefinition outcomeDefinition, string currencyCode, decimal monetaryValue)
    {
      this.OutcomeDefinition = outcomeDefinition;
      this.OutcomeDefinitionId = outcomeDefinition.Id;
      this.CurrencyCode = currencyCode;
      this.MonetaryValue = monetaryValue;
    }

    public IOutcomeDefinition OutcomeDefinition { get; }
  }
}
