/*
 * Builds a gift card purchase analytics event from a recorded page event. CreateEvent stamps a new
 * event with the recorded time, then TranslateEvent copies shop, customer, order, total, amount
 * and balance values from CustomValues. Commerce objects reach the analytics model types through a
 * JSON serialize-and-deserialize round trip, so only matching properties carry over.
 */
using Newtonsoft.Json;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.Prices;
using Sitecore.XConnect;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  public class ConvertPageEventDataToGiftCardPurchasePageEvent : ConverterBase
  {
    /// <summary>
    /// Does nothing; every field is filled from CustomValues through CreateEvent.
    /// </summary>
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == GiftCardPurchasePageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      GiftCardPurchasePageEvent eventToCreate = new GiftCardPurchasePageEvent(pageEventData.DateTime);
      this.TranslateEvent(pageEventData, eventToCreate);
      return eventToCreate;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, GiftCardPurchasePageEvent @event)
    {
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
      @event.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
      if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
      {
        // Unboxing needs a stored Guid; any other type, or null, throws.
        @event.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
      }

      @event.OrderId = pageEventData.CustomValues["OrderId"] as string;
      if (pageEventData.CustomValues.ContainsKey("Total"))
      {
        string json = JsonConvert.SerializeObject((Total)pageEventData.CustomValues["Total"]);
        @event.Total = JsonConvert.DeserializeObject<Models.Total>(json);
      }

      if (pageEventData.CustomValues.ContainsKey("GiftCardAmount"))
      {
        // A string such as "25.50" parses to 25.50 whatever the thread culture, and a stored null
        // becomes 0.
        @event.GiftCardAmount = Convert.ToDecimal(pageEventData.CustomValues["GiftCardAmount"], CultureInfo.InvariantCulture);
      }

      if (pageEventData.CustomValues.ContainsKey("Order"))
      {
        var baseOrder = (Entities.Orders.Order)pageEventData.CustomValues["Order"];
        var commerceCart = JsonConvert.DeserializeObject<Models.Order>(JsonConvert.SerializeObject(baseOrder));
        // A stored null Order serializes to "null" and deserializes to null, so this check also
        // keeps baseOrder.Lines from being read.
        if (commerceCart != null)
        {
          // Lines are taken from the source order's Lines rather than from the JSON copy.
          commerceCart.CartLines = Entities.Carts.CartLine.ToPocoLines(baseOrder.Lines);
          @event.Order = commerceCart;
        }
      }

      if (pageEventData.CustomValues.ContainsKey("Balance"))
      {
        // Yields null when the stored value is not a boxed decimal, such as an int or a double.
        @event.Balance = pageEventData.CustomValues["Balance"] as decimal?;
      }
    }
  }
}
