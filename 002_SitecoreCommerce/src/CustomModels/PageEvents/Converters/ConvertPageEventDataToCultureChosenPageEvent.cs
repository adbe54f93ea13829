/*
 * Turns a culture-chosen page event into a CultureChosenPageEvent stamped with the page event's
 * time, copying the shop name and the chosen culture from its custom values.
 */
using Sitecore.Analytics.Model;
using Sitecore.Commerce.CustomModels;
using Sitecore.XConnect;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  public class ConvertPageEventDataToCultureChosenPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      // The match is on the definition ID alone; the custom values are not checked here, so they
      // are first read in TranslateEvent.
      return pageEventData.PageEventDefinitionId == CultureChosenPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      CultureChosenPageEvent xconnectEvent = new CultureChosenPageEvent(pageEventData.DateTime);

      this.TranslateEvent(pageEventData, xconnectEvent);

      return xconnectEvent;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, CultureChosenPageEvent @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.Culture = pageEventData.CustomValues["Culture"] as string;
    }
  }
}
