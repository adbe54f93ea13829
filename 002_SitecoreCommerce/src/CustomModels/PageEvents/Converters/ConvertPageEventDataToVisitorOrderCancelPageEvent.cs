/*
 * Converts a recorded order cancellation into a VisitorOrderCancelPageEvent that holds the shop,
 * customer, order ID, total, an optional plain copy of the order and an optional cancellation
 * status. CreateEvent gives the event the page event's time and fills it through TranslateEvent,
 * which reads every value from the CustomValues dictionary.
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
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToVisitorOrderCancelPageEvent : ConverterBase
    {
        public ConvertPageEventDataToVisitorOrderCancelPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }
        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == VisitorOrderCancelPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new VisitorOrderCancelPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, VisitorOrderCancelPageEvent @event)
        {
            // ShopName, CustomerId, OrderId and Total are read without a key check, unlike the
            // optional entries below. `as string` yields null when a stored value is not a string.
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
            if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
            {
                // The unboxing cast throws when the stored value is not a Guid, so the key test
                // guards only against the key being absent.
                @event.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
            }
            @event.OrderId = pageEventData.CustomValues["OrderId"] as string;
            @event.TotalAmount = Convert.ToDecimal(pageEventData.CustomValues["Total"], CultureInfo.InvariantCulture);

            if (pageEventData.CustomValues.ContainsKey("Order"))
            {
                var commerceOrder = (Order)pageEventData.CustomValues["Order"];
                // A JSON round trip into Models.Order copies the properties with matching names; a
                // null order comes back as null and leaves Order unset.
                var pocoOrder = JsonConvert.DeserializeObject<Models.Order>(JsonConvert.SerializeObject(commerceOrder));

                if (pocoOrder != null)
                {
                    pocoOrder.CartLines = CartLine.ToPocoLines(commerceOrder.Lines);
                    @event.Order = pocoOrder;
                }
            }

            if (pageEventData.CustomValues.ContainsKey("CancellationStatus"))
            {
                // The stored status must be an OrderCancellation, and only its Value is kept on
                // the event.
                var commerceOrderCancellation = (OrderCancellation)pageEventData.CustomValues["CancellationStatus"];
                @event.CancellationStatus = commerceOrderCancellation.Value;

            }


        }
    }
}
