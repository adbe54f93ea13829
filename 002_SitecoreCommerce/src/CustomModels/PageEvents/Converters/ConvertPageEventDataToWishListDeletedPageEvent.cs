/*
 * Builds a WishListDeletedPageEvent from page-event data whose definition ID matches that event's
 * ID. The event is made with its parameterless constructor, so no timestamp is passed from the
 * page event here. TranslateEvent then fills in the shop, user and wish-list fields from
 * CustomValues.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToWishListDeletedPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == WishListDeletedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            WishListDeletedPageEvent @event = new WishListDeletedPageEvent();
            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, WishListDeletedPageEvent @event)
        {
            // ShopName, ExternalId, UserId and Name are indexed directly, and the as-conversion
            // turns a non-string value into null.
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
            @event.UserId = pageEventData.CustomValues["UserId"] as string;
            // When present, UserIdFacet must unbox to a Guid; when it is absent, the event keeps
            // its default.
            if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
            {
                @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
            }

            @event.WishListName = pageEventData.CustomValues["Name"] as string;

            if (pageEventData.CustomValues.ContainsKey("WishList"))
            {
                // The stored value is cast to the commerce WishList entity before the JSON round
                // trip maps it onto the model WishList by matching property names.
                string wishListJson = JsonConvert.SerializeObject((Sitecore.Commerce.Entities.WishLists.WishList)pageEventData.CustomValues["WishList"]);
                @event.WishList = JsonConvert.DeserializeObject<WishList>(wishListJson);
            }
        }
        #endregion
    }


}
