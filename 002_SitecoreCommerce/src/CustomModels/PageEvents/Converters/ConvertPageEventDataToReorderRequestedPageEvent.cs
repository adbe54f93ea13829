/*
 * Converts a recorded reorder request into a ReorderRequestedPageEvent that holds the shop name,
 * the count of reordered items, the external IDs of the reordered lines, a result cart and a
 * source order. CreateEvent gives the event the page event's time and fills it through
 * TranslateEvent. The cart and the order are each copied into their plain model classes by a JSON
 * round trip, and their lines are converted separately by CartLine.ToPocoLines.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Newtonsoft.Json;

    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.Orders;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToReorderRequestedPageEvent : ConverterBase
    {
        public ConvertPageEventDataToReorderRequestedPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }
        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == ReorderRequestedPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new ReorderRequestedPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, ReorderRequestedPageEvent @event)
        {
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            // The count may arrive as a string or a number: "3" gives 3, a double 2.6 rounds to 3,
            // and null gives 0.
            @event.ItemsReorderedCount = Convert.ToInt32(pageEventData.CustomValues["ItemsReorderedCount"], CultureInfo.InvariantCulture);

            if (pageEventData.CustomValues.ContainsKey("ReorderedLineExternalIds"))
            {
                // The direct cast needs an actual List<string>; a string array or any other
                // collection throws InvalidCastException.
                @event.OrderLinesReordered =
                    (List<string>)pageEventData.CustomValues["ReorderedLineExternalIds"];
            }

            if (pageEventData.CustomValues.ContainsKey("Cart"))
            {
                var commerceCart = (Sitecore.Commerce.Entities.Carts.Cart)pageEventData.CustomValues["Cart"];
                // A null cart serializes to "null" and deserializes back to null, so ResultCart
                // stays unset and Lines is never read.
                var pocoCart = JsonConvert.DeserializeObject<Models.Cart>(JsonConvert.SerializeObject(commerceCart));

                if (pocoCart != null)
                {
                    pocoCart.CartLines = CartLine.ToPocoLines(commerceCart.Lines);
                   @event.ResultCart = pocoCart;
                }
            }

            if (pageEventData.CustomValues.ContainsKey("Order"))
            {
                var commerceOrder = (Order)pageEventData.CustomValues["Order"];
                // The order goes through the same null-guarded round trip as the cart and is
                // stored as SourceOrder.
                var pocoOrder = JsonConvert.DeserializeObject<Models.Order>(JsonConvert.SerializeObject(commerceOrder));

                if (pocoOrder != null)
                {
                    pocoOrder.CartLines = CartLine.ToPocoLines(commerceOrder.Lines);
                    @event.SourceOrder = pocoOrder;
                }
            }


        }
    }
}
