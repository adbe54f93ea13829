/*
 * Turns a recorded product stock check into a stock status analytics event. CreateEvent stamps the
 * event with the recorded time, and TranslateEvent copies shop, location, stock status,
 * availability date, count and product from CustomValues. The inventory product is converted to
 * the analytics model through a JSON round trip.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using Analytics.Model;
  using Newtonsoft.Json;
  using Sitecore.Commerce.Entities.Inventory;
  using Sitecore.XConnect;
  using Models = Models;

  /// <summary>
  /// Converts a page event's data into a entity for xDB submission.
  /// </summary>
  public class ConvertPageEventDataToVisitedProductStockStatusPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      // Included to make the page event converter config consistent
      // and to keep the option of moving away from storing complex
      // objects in the deprecated CustomValues collection
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == VisitedProductStockStatusPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      VisitedProductStockStatusPageEvent eventToCreate = new VisitedProductStockStatusPageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    } 

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, VisitedProductStockStatusPageEvent @event)
    {
      // Unlike Product, these keys are read without a ContainsKey check, so they must be present.
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.Location = pageEventData.CustomValues["Location"] as string;

      //map the custom values
      @event.StockStatus = pageEventData.CustomValues["StockStatus"] as string;
      // A value that is not a boxed DateTime leaves AvailabilityDate null instead of throwing.
      @event.AvailabilityDate = pageEventData.CustomValues["AvailabilityDate"] as DateTime?;
      // Count comes from the "Count" key: an int 5 becomes 5.0, a string "3.5" parses as 3.5 under
      // the invariant culture, and null becomes 0.
      @event.StockCount = Convert.ToDouble(pageEventData.CustomValues["Count"], CultureInfo.InvariantCulture);

      if (pageEventData.CustomValues.ContainsKey("Product"))
      {
        string json = JsonConvert.SerializeObject((InventoryProduct)pageEventData.CustomValues["Product"]);
        @event.InventoryProduct = JsonConvert.DeserializeObject<Models.InventoryProduct>(json);
      }
    }

  }
}
