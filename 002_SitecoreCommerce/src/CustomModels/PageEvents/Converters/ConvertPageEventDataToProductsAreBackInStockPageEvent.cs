/*
 * Records that products are back in stock. The converter accepts only the back-in-stock definition
 * id, stamps a new event with the recorded time and stores the ProductsBackInStock value as JSON.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  using System.Diagnostics.CodeAnalysis;
  using Analytics.Model;
  using Newtonsoft.Json;
  using Sitecore.XConnect;

  /// <summary>
  /// Converts a page event's data into a entity for xDB submission.
  /// </summary>
  public class ConvertPageEventDataToProductsAreBackInStockPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      // Included to make the page event converter config consistent
      // and to keep the option of moving away from storing complex
      // objects in the deprecated CustomValues collection
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == ProductsAreBackInStockPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      ProductsAreBackInStockPageEvent eventToCreate = new ProductsAreBackInStockPageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, ProductsAreBackInStockPageEvent @event)
    {
      if (pageEventData.CustomValues.ContainsKey("ProductsBackInStock"))
      {
        // The value is serialized as-is with no cast, so whatever shape was recorded ends up in
        // RequestJson. Without the key, RequestJson stays unset, and a stored null becomes the
        // text "null".
        @event.RequestJson = JsonConvert.SerializeObject(pageEventData.CustomValues["ProductsBackInStock"]);
      }
    }
  }
}
