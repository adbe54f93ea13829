/*
 * Builds a WishListCreatedPageEvent for page-event data whose definition ID matches that event's
 * ID. The event is made with its parameterless constructor, without the page event's DateTime.
 * TranslateEvent copies the shop, user and wish-list name from CustomValues, and copies the wish
 * list itself into the model type through a JSON round trip.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToWishListCreatedPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == WishListCreatedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            WishListCreatedPageEvent @event = new WishListCreatedPageEvent();
            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, WishListCreatedPageEvent @event)
        {
            // The CustomValues key "Name" feeds WishListName; the other three keys keep the same
            // names on the event.
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
            @event.UserId = pageEventData.CustomValues["UserId"] as string;
            // The facet key is optional, but when it is present its value must be a boxed Guid for
            // the unboxing cast to succeed.
            if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
            {
                @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
            }

            @event.WishListName = pageEventData.CustomValues["Name"] as string;

            if (pageEventData.CustomValues.ContainsKey("WishList"))
            {
                // Only the properties of the commerce wish list whose names match survive into the
                // model WishList.
                string wishListJson = JsonConvert.SerializeObject((Sitecore.Commerce.Entities.WishLists.WishList)pageEventData.CustomValues["WishList"]);
                @event.WishList = JsonConvert.DeserializeObject<WishList>(wishListJson);
            }
        }
        #endregion
    }


}
