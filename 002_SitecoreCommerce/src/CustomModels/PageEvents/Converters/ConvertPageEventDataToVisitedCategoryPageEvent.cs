/*
 * Turns page-event records whose definition id is VisitedCategoryPageEvent.ID into
 * VisitedCategoryPageEvent objects, copying shop name, category id and category name from the
 * record's custom values. Both entry points end in TranslateEvent. CreateEvent builds a new event
 * stamped with the record's DateTime. PopulateEventFromJson instead fills an event the caller
 * supplies, rebuilding a PageEventData from the JSON's CustomValues through the analytics-data
 * object first.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;
	using Sitecore.Analytics.Model;
	using Sitecore.Commerce.AnalyticsData;
	using xConnect = Sitecore.XConnect;

	/// <summary>
	/// Converter for the VisitedCategoryPageEvent
	/// </summary>
	public class ConvertPageEventDataToVisitedCategoryPageEvent : ConverterBase
	{
		public ConvertPageEventDataToVisitedCategoryPageEvent()
		{

		}

		/// <summary>
		/// This method will deserialize the 
		/// manually run data migration JSON into the VisitedCategoryPageEvent
		/// </summary>
		/// <param name="pageEventJson"></param>
		/// <param name="event"></param>
		public void PopulateEventFromJson(string pageEventJson, xConnect.Event @event)
		{
			// Need this because while the data migration tool works, 
			// strings are strange when converted
			pageEventJson = this.CleanupMongoMigrationJson(pageEventJson);

			// we need to parse Json manually because of mongo shell serialization issue - extra data in JSON
			dynamic parsed = JsonConvert.DeserializeObject(pageEventJson); 
			// The record starts empty and holds only what PopulatePageEventFromBsonCustomValues
			// copies into it below; TranslateEvent never reads its DateTime, so the caller's event
			// keeps its own timestamp.
			var pageEventData = new PageEventData();

			var analyticsData = AnalyticsDataInitializerFactory.Create<VisitedCategoryPageAnalyticsData>();
			// Populate the Page Event with the BsonCustomValues first
			Dictionary<string, object> customValues = JsonConvert.DeserializeObject<Dictionary<string, object>>(parsed.CustomValues.ToString());
			// customValues is the JSON's CustomValues object turned back into text and read as a
			// plain dictionary; if the JSON has no CustomValues, the dynamic ToString call above
			// throws before this line.
			analyticsData.Deserialize(customValues);
			this.PopulatePageEventFromBsonCustomValues(analyticsData, pageEventData);

			// The as cast yields null for an event of any other type, and TranslateEvent then
			// throws on its first assignment, so callers must pass a VisitedCategoryPageEvent.
			this.TranslateEvent(pageEventData, @event as VisitedCategoryPageEvent);
		}

		protected override bool CanProcessPageEventData(PageEventData pageEventData)
		{
			return pageEventData.PageEventDefinitionId == VisitedCategoryPageEvent.ID;
		}

		protected override xConnect.Event CreateEvent(PageEventData pageEventData)
		{
			var visitedCategoryPageEvent = new VisitedCategoryPageEvent(pageEventData.DateTime);

			this.TranslateEvent(pageEventData, visitedCategoryPageEvent);

			return visitedCategoryPageEvent;
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Converter design assumes input type of PageEventData")]
		protected void TranslateEvent(PageEventData pageEventData, VisitedCategoryPageEvent pageEvent)
		{
			// Keys are read without a ContainsKey check; as string turns a non-string value into
			// null rather than throwing.
			pageEvent.ShopName = pageEventData.CustomValues["ShopName"] as string;
			pageEvent.CategoryId = pageEventData.CustomValues["CategoryId"] as string;
			pageEvent.CategoryName = pageEventData.CustomValues["CategoryName"] as string;
		}
	}
}
