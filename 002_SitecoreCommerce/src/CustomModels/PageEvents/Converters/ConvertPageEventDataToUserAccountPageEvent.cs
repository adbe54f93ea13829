/*
 * Turns the updated, deleted, disabled and enabled user-account page events into their matching
 * UserAccountPageEvent subclasses. It copies the shop, the user name and, when present, a
 * user-name Guid and a commerce user object. CreateEvent chooses the subclass from the record's
 * definition id, and PopulateEventFromJson fills an event the caller supplies from migration JSON.
 * Both pass through TranslateEvent, whose null check lets an unmatched id or a wrong event type
 * pass without error.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;
	using Sitecore.Analytics.Model;
	using Sitecore.Commerce.AnalyticsData;
	using Sitecore.Commerce.CustomModels.Models;
	using xConnect = Sitecore.XConnect;

	/// <summary>
	/// Converter for the UserAccountPageEvent
	/// </summary>
	public class ConvertPageEventDataToUserAccountPageEvent : ConverterBase
	{
		public ConvertPageEventDataToUserAccountPageEvent()
		{
		}

		/// <summary>
		/// This method will deserialize the 
		/// manually run data migration JSON into the UserAccountPageEvent
		/// </summary>
		/// <param name="pageEventJson"></param>
		/// <param name="event"></param>
		public void PopulateEventFromJson(string pageEventJson, xConnect.Event @event)
		{
			// Need this because while the data migration tool works, 
			// strings are strange when converted
			pageEventJson = this.CleanupMongoMigrationJson(pageEventJson);

			// JSON without a CustomValues object makes the dynamic ToString call below throw.
			dynamic parsed = JsonConvert.DeserializeObject(pageEventJson); // we need to parse Json manually because of mongo shell serialization issue - extra data in JSON
			var pageEventData = new PageEventData();

			var analyticsData = AnalyticsDataInitializerFactory.Create<UserAnalyticsData>();
			// Populate the Page Event with the BsonCustomValues first
			Dictionary<string, object> customValues = JsonConvert.DeserializeObject<Dictionary<string, object>>(parsed.CustomValues.ToString());
			// The user analytics data receives plain dictionary values, and
			// PopulatePageEventFromBsonCustomValues then copies them into the empty record.
			analyticsData.Deserialize(customValues);
			this.PopulatePageEventFromBsonCustomValues(analyticsData, pageEventData);

			// Unlike the other converters, a caller-supplied event that is not a
			// UserAccountPageEvent becomes null here and is skipped by TranslateEvent without an
			// exception.
			this.TranslateEvent(pageEventData, @event as UserAccountPageEvent);
		}

		protected override bool CanProcessPageEventData(PageEventData pageEventData)
		{
			return pageEventData.PageEventDefinitionId == UserAccountUpdatedPageEvent.ID ||
				   pageEventData.PageEventDefinitionId == UserAccountDeletedPageEvent.ID ||
				   pageEventData.PageEventDefinitionId == UserAccountDisabledPageEvent.ID ||
				   pageEventData.PageEventDefinitionId == UserAccountEnabledPageEvent.ID;
		}

		/// <summary>
		/// The id checks follow the same four ids CanProcessPageEventData accepts. For any other id
		/// the event stays null, TranslateEvent skips it and null is returned.
		/// </summary>
		protected override xConnect.Event CreateEvent(PageEventData pageEventData)
		{
			UserAccountPageEvent userAccountPageEvent = null;

			if (pageEventData.PageEventDefinitionId == UserAccountUpdatedPageEvent.ID)
			{
				userAccountPageEvent = new UserAccountUpdatedPageEvent(pageEventData.DateTime);
			}
			else if (pageEventData.PageEventDefinitionId == UserAccountDeletedPageEvent.ID)
			{
				userAccountPageEvent = new UserAccountDeletedPageEvent(pageEventData.DateTime);
			}
			else if (pageEventData.PageEventDefinitionId == UserAccountDisabledPageEvent.ID)
			{
				userAccountPageEvent = new UserAccountDisabledPageEvent(pageEventData.DateTime);
			}
			else if (pageEventData.PageEventDefinitionId == UserAccountEnabledPageEvent.ID)
			{
				userAccountPageEvent = new UserAccountEnabledPageEvent(pageEventData.DateTime);
			}

			this.TranslateEvent(pageEventData, userAccountPageEvent);

			return userAccountPageEvent;
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "Converter design assumes input type of PageEventData")]
		protected void TranslateEvent(PageEventData pageEventData, UserAccountPageEvent @event)
		{
			if (@event != null)
			{
				@event.ShopName = pageEventData.CustomValues["ShopName"] as string;
				@event.UserName = pageEventData.CustomValues["UserName"] as string;

				// UserNameFacet and User are optional, so they are guarded with ContainsKey;
				// ShopName and UserName above are read unguarded.
				if (pageEventData.CustomValues.ContainsKey("UserNameFacet"))
				{
					// This unboxing cast requires a boxed Guid; a string holding a Guid, for
					// example, throws an InvalidCastException.
					@event.UserNameFacet = (System.Guid)pageEventData.CustomValues["UserNameFacet"];
				}

				// The stored value must be the entities CommerceUser, or the cast below throws. A
				// JSON round trip then copies it into the CommerceUser type the event property
				// takes.
				if (pageEventData.CustomValues.ContainsKey("User"))
				{
					// Converting the bson data to Newtonsoft 
					string userSerialized = Newtonsoft.Json.JsonConvert.SerializeObject((Sitecore.Commerce.Entities.Customers.CommerceUser)pageEventData.CustomValues["User"]);
					// Json.NET matches properties by name, so members with no counterpart in the
					// target type are dropped.
					@event.CommerceUser = Newtonsoft.Json.JsonConvert.DeserializeObject<CommerceUser>(userSerialized);
				}
			}
		}
	}
}
