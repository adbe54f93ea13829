/*
 * Turns a back-in-stock sign-up into an analytics event carrying shop, email, location, the
 * watched product and an optional interest date. CreateEvent stamps the event with the recorded
 * time, and TranslateEvent fills it from CustomValues. The email facet, product and date are
 * skipped when their keys are absent.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using Analytics.Model;
  using Newtonsoft.Json;
  using Sitecore.Commerce.Entities.Inventory;
  using Sitecore.XConnect;
  using Models = Models;

  /// <summary>
  /// Converts a page event's data into a entity for xDB submission.
  /// </summary>
  public class ConvertPageEventDataToBackInStockSubscriptionPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      // Included to make the page event converter config consistent
      // and to keep the option of moving away from storing complex
      // objects in the deprecated CustomValues collection
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == BackInStockSubscriptionPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      BackInStockSubscriptionPageEvent eventToCreate = new BackInStockSubscriptionPageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, BackInStockSubscriptionPageEvent @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.Email = pageEventData.CustomValues["Email"] as string;
      if (pageEventData.CustomValues.ContainsKey("EmailFacet"))
      {
        // Unboxing needs a stored Guid; any other type, or null, throws.
        @event.EmailFacet = (Guid)pageEventData.CustomValues["EmailFacet"];
      }

      @event.Location = pageEventData.CustomValues["Location"] as string;
      if (pageEventData.CustomValues.ContainsKey("Product"))
      {
        // The InventoryProduct is copied into the analytics model by serializing and deserializing
        // it, so only matching property names carry over.
        string json = JsonConvert.SerializeObject((InventoryProduct)pageEventData.CustomValues["Product"]);
        @event.InventoryProduct = JsonConvert.DeserializeObject<Models.InventoryProduct>(json);
      }

      // The type check lets a missing, null or non-DateTime value leave InterestDate unchanged
      // instead of throwing on the cast below.
      if (pageEventData.CustomValues.ContainsKey("InterestDate") && pageEventData.CustomValues["InterestDate"] is DateTime)
      {
        @event.InterestDate = (DateTime)pageEventData.CustomValues["InterestDate"];
      }
    }
  }
}
