/*
 * Builds an OrderedProductStockStatusPageEvent from recorded page-event data.
 * CanProcessPageEventData accepts only data whose definition ID equals that event's ID.
 * CreateEvent then stamps the new event with the page event's DateTime and hands it to
 * TranslateEvent, which copies each product and stock value it finds in CustomValues. Every key is
 * optional, so a missing one leaves that property at whatever the event's constructor set.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Sitecore.Analytics.Model;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToOrderedProductStockStatusPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == OrderedProductStockStatusPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            OrderedProductStockStatusPageEvent @event = new OrderedProductStockStatusPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, OrderedProductStockStatusPageEvent @event)
        {
            if (pageEventData.CustomValues.ContainsKey("Product"))
            {
                @event.ProductId = pageEventData.CustomValues["Product"] as string;
            }

            if (pageEventData.CustomValues.ContainsKey("ProductName"))
            {
                @event.ProductName = pageEventData.CustomValues["ProductName"] as string;
            }

            // The trigger stores the StockStatus entity; the event keeps its value, 0 for none.
            if (pageEventData.CustomValues.ContainsKey("StockStatus"))
            {
                @event.StockStatus = (pageEventData.CustomValues["StockStatus"] as Sitecore.Commerce.Entities.Inventory.StockStatus)?.Value ?? 0;
            }

            if (pageEventData.CustomValues.ContainsKey("InStockDate"))
            {
                // The as-conversion gives null instead of failing when the stored value is not a
                // DateTime, for example when a date is held as a string.
                @event.InStockDate = pageEventData.CustomValues["InStockDate"] as DateTime?;
            }

            if (pageEventData.CustomValues.ContainsKey("ShippingDate"))
            {
                @event.ShippingDate = pageEventData.CustomValues["ShippingDate"] as DateTime?;
            }

            if (pageEventData.CustomValues.ContainsKey("PreOrderable"))
            {
                // Like StockStatus, this is an unboxing cast, so the stored value must be a boxed
                // bool.
                @event.PreOrderable = (bool)pageEventData.CustomValues["PreOrderable"];
            }
        }
        #endregion
    }
}
