/*
 * Converts a recorded order status change into an OrderStatusChangedPageEvent that carries only
 * the order ID and the order's status string.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System.Diagnostics.CodeAnalysis;

    using Newtonsoft.Json;

    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.Orders;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToOrderStatusChangedPageEvent : ConverterBase
    {
        public ConvertPageEventDataToOrderStatusChangedPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }
        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            // Returns true only when the data's definition ID equals
            // OrderStatusChangedPageEvent.ID; any other ID yields false.
            return pageEventData.PageEventDefinitionId == OrderStatusChangedPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            // The event takes its timestamp from the recorded page event, not from the moment of
            // conversion.
            var @event = new OrderStatusChangedPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, OrderStatusChangedPageEvent @event)
        {
            // Both keys are read without a presence check, and `as string` turns any non-string
            // value into null instead of failing.
            @event.OrderId = pageEventData.CustomValues["OrderId"] as string;
            @event.OrderStatus = pageEventData.CustomValues["OrderStatus"] as string;
        }
    }
}
