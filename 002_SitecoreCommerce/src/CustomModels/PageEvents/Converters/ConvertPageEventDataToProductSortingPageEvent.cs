/*
 * Turns page-event records whose definition id is ProductSortingPageEvent.ID into
 * ProductSortingPageEvent objects carrying shop name, sort key and sort direction. CreateEvent
 * builds a new event with the record's DateTime, and PopulateEventFromJson fills an event the
 * caller supplies from migration JSON. Both entry points end in TranslateEvent, so they read the
 * same custom-value keys.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using Newtonsoft.Json;
	using Sitecore.Analytics.Model;
	using Sitecore.Commerce.AnalyticsData;
	using xConnect = Sitecore.XConnect;

	/// <summary>
	/// Converter for the ProductSortingPageEvent
	/// </summary>
	public class ConvertPageEventDataToProductSortingPageEvent : ConverterBase
	{
		public ConvertPageEventDataToProductSortingPageEvent()
		{
		}

		/// <summary>
		/// This method will deserialize the 
		/// manually run data migration JSON into the ProductSortingPageEvent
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
			// The record starts empty, and PopulatePageEventFromBsonCustomValues fills it from the
			// sorting analytics data built from the JSON's CustomValues object.
			var pageEventData = new PageEventData();

			var analyticsData = AnalyticsDataInitializerFactory.Create<ProductSortingAnalyticsData>();

			// Populate the Page Event with the BsonCustomValues first
			Dictionary<string, object> customValues = JsonConvert.DeserializeObject<Dictionary<string, object>>(parsed.CustomValues.ToString());
			// customValues is the JSON's CustomValues object re-serialized to text and read as a
			// plain dictionary, so the analytics data sees ordinary .NET values rather than
			// dynamic JSON tokens.
			analyticsData.Deserialize(customValues);
			this.PopulatePageEventFromBsonCustomValues(analyticsData, pageEventData);

			// A caller-supplied event of another type becomes null through as, and TranslateEvent
			// then throws on its first assignment.
			this.TranslateEvent(pageEventData, @event as ProductSortingPageEvent);
		}

		protected override bool CanProcessPageEventData(PageEventData pageEventData)
		{
			return pageEventData.PageEventDefinitionId == ProductSortingPageEvent.ID;
		}

		protected override xConnect.Event CreateEvent(PageEventData pageEventData)
		{
			var productSortingPageEvent = new ProductSortingPageEvent(pageEventData.DateTime);

			this.TranslateEvent(pageEventData, productSortingPageEvent);

			return productSortingPageEvent;
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Converter design assumes input type of PageEventData")]
		protected void TranslateEvent(PageEventData pageEventData, ProductSortingPageEvent @event)
		{
			// ShopName and SortKey become null when the stored value is not a string.
			@event.ShopName = pageEventData.CustomValues["ShopName"] as string;
			@event.SortKey = pageEventData.CustomValues["SortKey"] as string;
			// Convert.ToInt32 accepts a boxed int, a long or a numeric string: for example 1L or
			// "1" both give 1, and null gives 0. A non-numeric string or a value outside the int
			// range throws.
			@event.SortDirection = Convert.ToInt32(pageEventData.CustomValues["SortDirection"], CultureInfo.InvariantCulture);
		}
	}
}
