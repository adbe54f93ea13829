/*
 * Converts a recorded order-history page view into a VisitorViewedOrderHistoryPageEvent that
 * carries the shop name, the customer ID and, when present, the customer's Guid facet. CreateEvent
 * builds the event with the page event's time and fills it through TranslateEvent.
 * PopulateEventFromJson fills an existing event from a JSON record by first rebuilding a
 * PageEventData from that record's CustomValues. Both paths end in the same TranslateEvent.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Newtonsoft.Json;

    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToVisitorViewedOrderHistoryPageEvent : ConverterBase
    {
        public ConvertPageEventDataToVisitorViewedOrderHistoryPageEvent()
        {
        }

        /// <inheritdoc />
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
            pageEventJson = CleanupMongoMigrationJson(pageEventJson);

            dynamic json = JsonConvert.DeserializeObject(pageEventJson);
            PageEventData pageEventData = new PageEventData();
            var customValues = AnalyticsDataInitializerFactory.Create<VisitorViewedOrderHistoryAnalyticsData>();

            // The JSON must have a CustomValues member. Its text is parsed again as a flat
            // string-to-object dictionary and loaded into the analytics data object, and
            // PopulatePageEventFromBsonCustomValues then fills the new pageEventData from it.
            Dictionary<string, object> customValuesDictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json.CustomValues.ToString());
            customValues.Deserialize(customValuesDictionary);
            this.PopulatePageEventFromBsonCustomValues(customValues, pageEventData);

            this.TranslateEvent(pageEventData, @event as VisitorViewedOrderHistoryPageEvent);
        }

        /// <inheritdoc />
        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == VisitorViewedOrderHistoryPageEvent.ID;
        }

        /// <inheritdoc />
        protected override Event CreateEvent(PageEventData pageEventData)
        {
            var @event = new VisitorViewedOrderHistoryPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);
            return @event;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, VisitorViewedOrderHistoryPageEvent pageEvent)
        {
            pageEvent.ShopName = pageEventData.CustomValues["ShopName"] as string;
            pageEvent.CustomerId = pageEventData.CustomValues["CustomerId"] as string;
            if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
            {
                // The unboxing cast throws unless the stored value is a Guid; without the key the
                // facet is left unset.
                pageEvent.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
            }
        }
    }
}
