/*
 * Turns a back-in-stock unsubscription into an analytics event. CreateEvent stamps it with the
 * recorded time, and TranslateEvent copies shop, location, visitor and product details from
 * CustomValues. The visitor facet and product are optional, while the other keys are read
 * directly.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  using System.Diagnostics.CodeAnalysis;
  using Analytics.Model;
  using Newtonsoft.Json;
  using Sitecore.Commerce.Entities.Inventory;
  using Sitecore.XConnect;
  using Models = Models;

  /// <summary>
  /// Converts a page event's data into a entity for xDB submission.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Unsubscription", Justification = "Matching the spelling of thepage event in Sitecore")]
  public class ConvertPageEventDataToBackInStockUnsubscriptionPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      // Included to make the page event converter config consistent
      // and to keep the option of moving away from storing complex
      // objects in the deprecated CustomValues collection
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == BackInStockUnsubscriptionPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      BackInStockUnsubscriptionPageEvent eventToCreate = new BackInStockUnsubscriptionPageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, BackInStockUnsubscriptionPageEvent @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.Location = pageEventData.CustomValues["Location"] as string;

      // VisitorId uses as string, so a non-string value becomes null rather than failing.
      @event.VisitorId = pageEventData.CustomValues["VisitorId"] as string;
      if (pageEventData.CustomValues.ContainsKey("VisitorIdFacet"))
      {
        // The facet must be stored as a Guid; another type, or null, throws when unboxed.
        @event.VisitorIdFacet = (System.Guid)pageEventData.CustomValues["VisitorIdFacet"];
      }

      if (pageEventData.CustomValues.ContainsKey("Product"))
      {
        // The cast expects an InventoryProduct; a JSON round trip then copies its matching
        // properties into the analytics model type.
        string json = JsonConvert.SerializeObject((InventoryProduct)pageEventData.CustomValues["Product"]);
        @event.InventoryProduct = JsonConvert.DeserializeObject<Models.InventoryProduct>(json);
      }
    }
  }
}
