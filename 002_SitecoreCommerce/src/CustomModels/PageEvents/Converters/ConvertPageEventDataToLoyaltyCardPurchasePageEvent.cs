/*
 * Converts a recorded loyalty card purchase into a LoyaltyCardPurchasePageEvent. The event holds
 * the shop, external ID, customer and order ID and, when present, the total, the loyalty card
 * amount and a plain copy of the order. CreateEvent gives the event the page event's time and
 * fills it through TranslateEvent. The Total and the Order are commerce entities that JSON round
 * trips copy into the Models classes.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Newtonsoft.Json;

    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.Orders;
    using Sitecore.Commerce.Entities.Prices;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToLoyaltyCardPurchasePageEvent : ConverterBase
    {
        public ConvertPageEventDataToLoyaltyCardPurchasePageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == LoyaltyCardPurchasePageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new LoyaltyCardPurchasePageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, LoyaltyCardPurchasePageEvent @event)
        {
            // ShopName, ExternalId, CustomerId and, further down, OrderId are read with no key
            // check, and `as string` yields null for any non-string value.
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
            @event.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
            if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
            {
                @event.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
            }

            @event.OrderId = pageEventData.CustomValues["OrderId"] as string;
            if (pageEventData.CustomValues.ContainsKey("Total"))
            {
                // The stored value must be a commerce Total or the cast throws. Reading it back as
                // Models.Total copies the properties with matching names, and a null Total ends as
                // a null event Total.
                var totalString = JsonConvert.SerializeObject((Total)pageEventData.CustomValues["Total"]);
                @event.Total = JsonConvert.DeserializeObject<Models.Total>(totalString);
            }

            if (pageEventData.CustomValues.ContainsKey("LoyaltyCardAmount"))
            {
                // Unlike the total, the amount is a plain number: "25.00" parses as 25.00 under
                // InvariantCulture whatever the server culture is.
                @event.LoyaltyCardAmount = Convert.ToDecimal(pageEventData.CustomValues["LoyaltyCardAmount"], CultureInfo.InvariantCulture);
            }

            if (pageEventData.CustomValues.ContainsKey("Order"))
            {
                var commerceOrder = (Order)pageEventData.CustomValues["Order"];
                // A null order round-trips to null, so Order stays unset and Lines is never read.
                var pocoOrder = JsonConvert.DeserializeObject<Models.Order>(JsonConvert.SerializeObject(commerceOrder));

                if (pocoOrder != null)
                {
                    pocoOrder.CartLines = CartLine.ToPocoLines(commerceOrder.Lines);
                    @event.Order = pocoOrder;
                }
            }
        }
    }
}
