/*
 * Converts a record of synchronized offline orders into an OfflineOrdersSynchronizedPageEvent. The
 * event holds the shop, the user, the last synchronized order date, the external system, the order
 * count and, optionally, the synchronized order IDs. CreateEvent gives the event the page event's
 * time and fills it through TranslateEvent, which reads every value from CustomValues.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Newtonsoft.Json;

    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.Commerce.Entities.Carts;
    using Sitecore.Commerce.Entities.Orders;
    using Sitecore.Commerce.Services.Orders;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToOfflineOrdersSynchronizedPageEvent : ConverterBase
    {
        public ConvertPageEventDataToOfflineOrdersSynchronizedPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }
        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == OfflineOrdersSynchronizedPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new OfflineOrdersSynchronizedPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, OfflineOrdersSynchronizedPageEvent @event)
        {
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.UserId = pageEventData.CustomValues["UserId"] as string;
            if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
            {
                // The unboxing cast throws unless the stored value is a Guid; when the key is
                // absent, UserIdFacet stays unset.
                @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
            }
            // `as DateTime?` gives null when the stored value is not a boxed DateTime, for
            // instance a date kept as text, instead of throwing.
            @event.LastOrderSynchronizedDate = pageEventData.CustomValues["LastOrderSynchronizedDate"] as DateTime?;
            // The value is stored under the key ExternalCommerceSystem but is copied to the
            // ExternalSystem property.
            @event.ExternalSystem = pageEventData.CustomValues["ExternalCommerceSystem"] as string;
            // InvariantCulture keeps "12" parsing as 12 on any server culture, and null gives 0.
            @event.NumberOfOrdersSynchronized = Convert.ToInt32(pageEventData.CustomValues["NumberOfOrdersSynchronized"], CultureInfo.InvariantCulture);

            if (pageEventData.CustomValues.ContainsKey("SynchronizedOrderIdsList"))
            {
                @event.SynchronizedOrderIdsList = (List<string>)pageEventData.CustomValues["SynchronizedOrderIdsList"];
            }
        }
    }
}
