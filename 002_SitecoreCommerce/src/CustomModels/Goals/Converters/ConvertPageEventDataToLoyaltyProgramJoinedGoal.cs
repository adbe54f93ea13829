/*
 * Turns a loyalty-programme-joined page event into a LoyaltyProgramJoinedGoal stamped with the
 * page event's time. TranslateEvent copies the shop name, customer ID, external ID and card number
 * as strings. It also copies two optional values, each only when its key exists: the customer ID
 * facet as a Guid, and the loyalty card, copied into the plain LoyaltyCard model by serializing it
 * and reading the JSON back.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Sitecore.Analytics.Model;
using Sitecore.Commerce.Entities.LoyaltyPrograms;
using Sitecore.XConnect;
using Newtonsoft.Json;
using LoyaltyCard = Sitecore.Commerce.CustomModels.Models.LoyaltyCard;

namespace Sitecore.Commerce.CustomModels.Goals.Converters
{
    public class ConvertPageEventDataToLoyaltyProgramJoinedGoal : ConverterBase
    {
        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == LoyaltyProgramJoinedGoal.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            LoyaltyProgramJoinedGoal xconnectEvent = new LoyaltyProgramJoinedGoal(pageEventData.DateTime);

            this.TranslateEvent(pageEventData, xconnectEvent);

            return xconnectEvent;
        }

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, LoyaltyProgramJoinedGoal @event)
        {
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            // The customer ID is taken from the UserId key.
            @event.CustomerId = pageEventData.CustomValues["UserId"] as string;
            if (pageEventData.CustomValues.ContainsKey("CustomerIdFacet"))
            {
              // Unboxing needs a boxed Guid exactly, so a Guid stored as a string throws
              // InvalidCastException.
              @event.CustomerIdFacet = (Guid)pageEventData.CustomValues["CustomerIdFacet"];
            }

            @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
            @event.CardNumber = pageEventData.CustomValues["CardNumber"] as string;
            if (pageEventData.CustomValues.ContainsKey("LoyaltyCard"))
            {
                var source = (Entities.LoyaltyPrograms.LoyaltyCard)pageEventData.CustomValues["LoyaltyCard"];
                var serializedCard = JsonConvert.SerializeObject(source);
                // Only properties whose JSON names match the plain LoyaltyCard are filled; the
                // rest keep their defaults.
                @event.LoyaltyCard = JsonConvert.DeserializeObject<LoyaltyCard>(serializedCard);
            }
        }
    }
}
