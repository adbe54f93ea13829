/*
 * Turns a currency-chosen page event into a CurrencyChosenPageEvent stamped with the page event's
 * time, copying the shop name and currency code from its custom values.
 */
using Sitecore.Analytics.Model;
using Sitecore.XConnect;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  public class ConvertPageEventDataToCurrencyChosenPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == CurrencyChosenPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      CurrencyChosenPageEvent xconnectEvent = new CurrencyChosenPageEvent(pageEventData.DateTime);

      this.TranslateEvent(pageEventData, xconnectEvent);

      return xconnectEvent;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, CurrencyChosenPageEvent @event)
    {
      // Both keys are read without a ContainsKey check, and because of the as-cast, a value that
      // is not a string becomes null instead of throwing.
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.CurrencyCode = pageEventData.CustomValues["Currency"] as string;
    }
  }
}
