/*
 * Turns a recorded add-to-cart stock check into an analytics event carrying shop, cart id, user
 * and cart contents. CreateEvent stamps the event with the recorded time, and TranslateEvent fills
 * it from CustomValues. Along the way, the line list and the cart are converted into the analytics
 * model types.
 */
using Newtonsoft.Json;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.XConnect;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  /// <summary>
  /// Converts a page event's data into a entity for xDB submission.
  /// </summary>
  public class ConvertPageEventDataToAddToCartStockStatusPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      // Included to make the page event converter config consistent
      // and to keep the option of moving away from storing complex
      // objects in the deprecated CustomValues collection
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == AddToCartStockStatusPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      AddToCartStockStatusPageEvent eventToCreate = new AddToCartStockStatusPageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, AddToCartStockStatusPageEvent @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      // The event's ExternalId is taken from the "CartId" key.
      @event.ExternalId = pageEventData.CustomValues["CartId"] as string;
      
      //map the custom values
      @event.UserId = pageEventData.CustomValues["UserId"] as string;
      if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
      {
        @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
      }

      if (pageEventData.CustomValues.ContainsKey("CartLines"))
      {
        // The direct cast requires a List<CartLine>; an array or any other collection throws
        // InvalidCastException.
        var cartLines = (List<CartLine>)pageEventData.CustomValues["CartLines"];
        @event.CartLines = CartLine.ToPocoLines(cartLines);
      }

      if (pageEventData.CustomValues.ContainsKey("Cart"))
      {
        var baseCart = (Cart)pageEventData.CustomValues["Cart"];
        var commerceCart = JsonConvert.DeserializeObject<CustomModels.Models.Cart>(JsonConvert.SerializeObject(baseCart));
        // A stored null cart round-trips to null, so this check also keeps baseCart.Lines from
        // being read.
        if (commerceCart != null)
        {
          // The cart's own lines replace whatever the JSON copy produced, and they are converted
          // independently of the CartLines key above.
          commerceCart.CartLines = CartLine.ToPocoLines(baseCart.Lines);
          @event.Cart = commerceCart;
        }
      }
    }
  }
}
