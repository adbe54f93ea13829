/*
 * Turns page-event records whose definition id is FacetAppliedPageEvent.ID into
 * FacetAppliedPageEvent objects carrying shop name, facet and whether it was applied. CreateEvent
 * stamps a new event with the record's DateTime and fills it through TranslateEvent.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using Sitecore.Analytics.Model;
	using xConnect = Sitecore.XConnect;

	/// <summary>
	/// Converter for the FacetAppliedPageEvent
	/// </summary>
	public class ConvertPageEventDataToFacetAppliedPageEvent : ConverterBase
	{
		public ConvertPageEventDataToFacetAppliedPageEvent()
		{
		}

		/// <summary>
		/// This method will deserialize the 
		/// manually run data migration JSON into the FacetAppliedPageEvent
		/// </summary>
		/// <param name="pageEventJson"></param>
		/// <param name="event"></param>
		public void PopulateEventFromJson(string pageEventJson, xConnect.Event @event)
		{

		}

		protected override bool CanProcessPageEventData(PageEventData pageEventData)
		{
			return pageEventData.PageEventDefinitionId == FacetAppliedPageEvent.ID;
		}

		protected override xConnect.Event CreateEvent(PageEventData pageEventData)
		{
			var facetAppliedPageEvent = new FacetAppliedPageEvent(pageEventData.DateTime);

			this.TranslateEvent(pageEventData, facetAppliedPageEvent);

			return facetAppliedPageEvent;
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Converter design assumes input type of PageEventData")]
		protected void TranslateEvent(PageEventData pageEventData, FacetAppliedPageEvent @event)
		{
			// The stored key is Applied while the event property is IsApplied; Facet and ShopName
			// become null when the stored value is not a string.
			@event.ShopName = pageEventData.CustomValues["ShopName"] as string;
			@event.Facet = pageEventData.CustomValues["Facet"] as string;
			// Convert.ToBoolean gives false for null and true for "True", "true" or a nonzero
			// number such as 1. The string "1" throws a FormatException.
			@event.IsApplied = Convert.ToBoolean(pageEventData.CustomValues["Applied"], CultureInfo.InvariantCulture);
		}
	}
}
