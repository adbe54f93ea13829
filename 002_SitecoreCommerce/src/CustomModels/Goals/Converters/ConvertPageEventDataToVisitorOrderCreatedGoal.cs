/*
 * Turns a visitor-order-created page event into a VisitorOrderCreatedGoal stamped with the page
 * event's time. TranslateEvent copies the external ID, shop name, user name and customer name. It
 * then converts the commerce Total and, when present, the commerce Order into plain models by a
 * JSON round trip, taking the order's lines from ToPocoLines.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Entities.Customers;
using Sitecore.Commerce.Entities.LoyaltyPrograms;
using Sitecore.Commerce.Entities.Prices;
using Sitecore.XConnect;
using CustomModels = Sitecore.Commerce.CustomModels;
using CustomCart = Sitecore.Commerce.CustomModels.Models.Cart;
using CustomCommerceCustomer = Sitecore.Commerce.CustomModels.Models.CommerceCustomer;
using CustomLoyaltyCard = Sitecore.Commerce.CustomModels.Models.LoyaltyCard;
using CustomOrder = Sitecore.Commerce.CustomModels.Models.Order;
using CustomTotal = Sitecore.Commerce.CustomModels.Models.Total;
using Newtonsoft.Json;

namespace Sitecore.Commerce.CustomModels.Goals.Converters
{
  public class ConvertPageEventDataToVisitorOrderCreatedGoal : CustomModels.ConverterBase
  {
    public void PopulateEventFromJson(string pageEventJson, Event @event)
    {
    }

    protected override bool CanProcessPageEventData(PageEventData pageEventData)
    {
      return pageEventData.PageEventDefinitionId == VisitorOrderCreatedGoal.ID;
    }

    protected override Event CreateEvent(PageEventData pageEventData)
    {
      VisitorOrderCreatedGoal xconnectEvent = new VisitorOrderCreatedGoal(pageEventData.DateTime);

      this.TranslateEvent(pageEventData, xconnectEvent);

      return xconnectEvent;
    }

    [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected void TranslateEvent(PageEventData pageEventData, VisitorOrderCreatedGoal @event)
    {
      @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
      @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
      @event.SitecoreUserName = pageEventData.CustomValues["UserName"] as string;
      @event.SitecoreCustomerName = pageEventData.CustomValues["Name"] as string;
      // If the value is not a Total, the as-cast gives null. SerializeObject(null) yields the text
      // null, which deserializes back to null, so Total ends up null instead of throwing.
      var tempTotal = pageEventData.CustomValues["Total"] as Total;
      var total = JsonConvert.SerializeObject(tempTotal);
      @event.Total = JsonConvert.DeserializeObject<CustomTotal>(total);
      @event.IsOfflineOrder = pageEventData.CustomValues["IsOfflineOrder"] as bool?;
      if (pageEventData.CustomValues.ContainsKey("Order"))
      {
        // This is a direct cast, so an Order value of another type throws InvalidCastException,
        // unlike the as-casts above.
        var tempOrder = (Entities.Orders.Order)pageEventData.CustomValues["Order"];
        var order = JsonConvert.DeserializeObject<CustomOrder>(JsonConvert.SerializeObject(tempOrder));
        if (order != null)
        {
          // The lines come from tempOrder.Lines via ToPocoLines and replace whatever the JSON copy
          // put in CartLines.
          order.CartLines = CartLine.ToPocoLines(tempOrder.Lines);
          @event.Order = order;
        }
      }
    }
  }
}
