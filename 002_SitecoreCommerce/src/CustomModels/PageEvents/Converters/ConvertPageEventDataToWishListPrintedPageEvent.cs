/*
 * Builds a WishListPrintedPageEvent from page-event data whose definition ID matches that event's
 * ID, and timestamps it with the page event's DateTime. TranslateEvent copies the shop, external
 * ID, user and wish-list name from CustomValues. It also converts the stored commerce wish list
 * into the model WishList through a JSON round trip.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToWishListPrintedPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == WishListPrintedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            WishListPrintedPageEvent @event = new WishListPrintedPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, WishListPrintedPageEvent @event)
        {
            // ShopName, ExternalId, UserId and Name are read without a ContainsKey check.
            // UserIdFacet and WishList, by contrast, are copied only when present.
            @event.ShopName = pageEventData.CustomValues["ShopName"] as string;
            @event.ExternalId = pageEventData.CustomValues["ExternalId"] as string;
            @event.UserId = pageEventData.CustomValues["UserId"] as string;
            if (pageEventData.CustomValues.ContainsKey("UserIdFacet"))
            {
                @event.UserIdFacet = (Guid)pageEventData.CustomValues["UserIdFacet"];
            }

            @event.WishListName = pageEventData.CustomValues["Name"] as string;

            if (pageEventData.CustomValues.ContainsKey("WishList"))
            {
                // Serialising the commerce WishList entity and deserialising the result into the
                // model WishList copies each property whose name matches. Json.NET skips JSON
                // properties the target type lacks, so the two types need not share a shape.
                string wishListJson = JsonConvert.SerializeObject((Sitecore.Commerce.Entities.WishLists.WishList)pageEventData.CustomValues["WishList"]);
                @event.WishList = JsonConvert.DeserializeObject<WishList>(wishListJson);
            }
        }
        #endregion
    }


}
