/*
 * Converts cart-line page events (lines added, removed or updated) into the matching
 * CartLinesPageEvent subclass. CreateEvent does this from live PageEventData, and
 * PopulateEventFromJson does it from stored JSON. Both paths end in TranslateEvent, which copies
 * the shop name, flattens each raw cart line, copies the cart into the plain Cart model and keeps
 * custom data as JSON. CanProcessPageEventData accepts exactly the three definition IDs that
 * CreateEvent maps to event types.
 */
using Newtonsoft.Json;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.AnalyticsData;
using Sitecore.Commerce.CustomModels.Models;
using Sitecore.XConnect;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
  public class ConvertPageEventDataToCartLinesPageEvent : ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
      pageEventJson = CleanupMongoMigrationJson(pageEventJson);

      // The JSON is parsed untyped so that its CustomValues member can be handed straight to
      // DeserializeFromBson.
      dynamic v = JsonConvert.DeserializeObject(pageEventJson);

      PageEventData pageEvent = new PageEventData();
      CartLinesAnalyticsData analyticsData = AnalyticsDataInitializerFactory.Create<CartLinesAnalyticsData>();
      analyticsData.DeserializeFromBson(v.CustomValues);
      this.PopulatePageEventFromBsonCustomValues(analyticsData, pageEvent);

      // If the given event is not a CartLinesPageEvent, the as-cast yields null, TranslateEvent
      // does nothing and the event stays unfilled.
      this.TranslateEvent(pageEvent, @event as CartLinesPageEvent);
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == LinesAddedToCartPageEvent.ID || pageEventData.PageEventDefinitionId == LinesRemovedFromCartPageEvent.ID || pageEventData.PageEventDefinitionId == LinesUpdatedOnCartPageEvent.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      // This stays null only when the ID matches none of the three branches; TranslateEvent then
      // skips it and null is returned.
      CartLinesPageEvent xconnectEvent = null;

      if (pageEventData.PageEventDefinitionId == LinesAddedToCartPageEvent.ID)
      {
        xconnectEvent = new LinesAddedToCartPageEvent(pageEventData.DateTime);
      }
      else if (pageEventData.PageEventDefinitionId == LinesRemovedFromCartPageEvent.ID)
      {
        xconnectEvent = new LinesRemovedFromCartPageEvent(pageEventData.DateTime);
      }
      else if (pageEventData.PageEventDefinitionId == LinesUpdatedOnCartPageEvent.ID)
      {
        xconnectEvent = new LinesUpdatedOnCartPageEvent(pageEventData.DateTime);
      }

      this.TranslateEvent(pageEventData, xconnectEvent);

      return xconnectEvent;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, CartLinesPageEvent @event)
    {
      if (@event != null)
      {
        // The shop name is read without a ContainsKey check, unlike CartLines, Cart and Custom,
        // and a non-string value becomes null.
        @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
#pragma warning disable 618
        // Warning 618 (use of an obsolete member) is silenced for this block only.
        if (pageEventData.CustomValues.ContainsKey("CartLines"))
        {
          List<Dictionary<string, object>> cartLines = pageEventData.CustomValues["CartLines"] as List<Dictionary<string, object>>;
          List<CartLineContainer> containers = new List<CartLineContainer>();
          foreach (var cartLine in cartLines)
          {
            var item = AnalyticsDataInitializerFactory.Create<CartLineAnalyticsData>();
            item.Deserialize(cartLine);
            // Each line dictionary is loaded into CartLineAnalyticsData and flattened to product
            // ID, price, name and quantity, plus the plain-model line.
            containers.Add(new CartLineContainer(item.ProductId, item.Price, item.ProductName, item.Quantity, Entities.Carts.CartLine.ToPocoLine(item.CartLine)));
          }

          @event.CartLines = containers;
        }
#pragma warning restore 618

        if (pageEventData.CustomValues.ContainsKey("Cart"))
        {
          Entities.Carts.Cart cart = (Entities.Carts.Cart)pageEventData.CustomValues["Cart"];
          // Serializing and reading the JSON back copies the properties whose JSON names match the
          // plain Cart.
          Cart cc = JsonConvert.DeserializeObject<Cart>(JsonConvert.SerializeObject(cart));

          if (cc != null)
          {
            // CartLines is replaced with the ToPocoLines conversion of cart.Lines rather than kept
            // from the JSON copy.
            cc.CartLines = Entities.Carts.CartLine.ToPocoLines(cart.Lines);
            @event.Cart = cc;
          }
        }

        if (pageEventData.CustomValues.ContainsKey("Custom"))
        {
          @event.CustomCartJson = JsonConvert.SerializeObject(pageEventData.CustomValues["Custom"]);
        }
      }
    }
  }
}
