/*
 * Converts a recorded order-detail page view into a VisitorViewedOrderDetailPageEvent with the
 * shop, customer, order ID, total and, when supplied, a plain copy of the commerce order.
 * CreateEvent gives the event the page event's time and passes it to TranslateEvent, which reads
 * each value from the CustomValues dictionary.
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

    public class ConvertPageEventDataToVisitorViewedOrderDetailsPageEvent : ConverterBase
    {
        public ConvertPageEventDataToVisitorViewedOrderDetailsPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }
        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == VisitorViewedOrderDetailPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new VisitorViewedOrderDetailPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, VisitorViewedOrderDetailPageEvent @event)
        {
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
            if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
            {
                @event.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
            }
            @event.OrderId = pageEventData.CustomValues["OrderId"] as string;
            // InvariantCulture makes a string total such as "12.50" parse as 12.50 whatever the
            // server culture is, and a null value gives 0.
            @event.TotalAmount = Convert.ToDecimal(pageEventData.CustomValues["Total"], CultureInfo.InvariantCulture);

            if (pageEventData.CustomValues.ContainsKey("Order"))
            {
                var commerceOrder = (Order)pageEventData.CustomValues["Order"];
                // A JSON round trip copies the commerce Order into the Models.Order class, so only
                // properties with matching names carry over. A null order serializes to "null",
                // comes back as null and leaves Order unset without touching Lines.
                var pocoOrder = JsonConvert.DeserializeObject<Models.Order>(JsonConvert.SerializeObject(commerceOrder));

                if (pocoOrder != null)
                {
                    // Lines are assigned separately through CartLine.ToPocoLines instead of
                    // relying on the round trip.
                    pocoOrder.CartLines = CartLine.ToPocoLines(commerceOrder.Lines);
                    @event.Order = pocoOrder;
                }
            }
        }
    }
}
