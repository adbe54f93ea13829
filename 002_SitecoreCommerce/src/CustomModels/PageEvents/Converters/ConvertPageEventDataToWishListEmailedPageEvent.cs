/*
 * Builds a WishListEmailedPageEvent, timestamped with the page event's DateTime, that can carry
 * several wish lists at once. TranslateEvent reads the WishLists entry as a list of dictionaries.
 * It rebuilds each dictionary through a WishListAnalyticsData from AnalyticsDataInitializerFactory
 * and maps the result to a WishListEmailed entry. The finished list replaces the event's
 * WishLists.
 */
namespace Sitecore.Commerce.CustomModels.PageEvents.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Newtonsoft.Json;
    using Sitecore.Analytics.Model;
    using Sitecore.Commerce.AnalyticsData;
    using Sitecore.Commerce.CustomModels.Models;
    using Sitecore.XConnect;

    public class ConvertPageEventDataToWishListEmailedPageEvent : ConverterBase
    {
        #region IPageEventJsonConverter Members

        public void PopulateEventFromJson(string pageEventJson, Event @event)
        {
        }

        protected override bool CanProcessPageEventData(PageEventData pageEventData)
        {
            return pageEventData.PageEventDefinitionId == WishListEmailedPageEvent.ID;
        }

        protected override Event CreateEvent(PageEventData pageEventData)
        {
            WishListEmailedPageEvent @event = new WishListEmailedPageEvent(pageEventData.DateTime);
            this.TranslateEvent(pageEventData, @event);

            return @event;
        }
        #endregion

        #region Helper Methods

        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected void TranslateEvent(PageEventData pageEventData, WishListEmailedPageEvent @event)
        {
            // Both checks are needed because the key may be absent, or present with a null value.
            // In either case the event's WishLists is left untouched.
            if (pageEventData.CustomValues.ContainsKey("WishLists") && pageEventData.CustomValues["WishLists"] != null)
            {
                var wishLists = pageEventData.CustomValues["WishLists"] as List<Dictionary<string, object>>;

                var newWishLists = new List<WishListEmailed>();

                foreach (var wishList in wishLists)
                {
                    // A fresh analytics data object per dictionary turns its keys into typed
                    // properties through Deserialize, before they are copied into the model entry.
                    var data = AnalyticsDataInitializerFactory.Create<WishListAnalyticsData>();
                    data.Deserialize(wishList);
                    WishListEmailed emailed = new WishListEmailed
                    {
                        ExternalId = data.ExternalId,
                        ShopName = data.ShopName,
                        UserId = data.UserId,
                        UserIdFacet = data.UserIdFacet,
                        WishListName = data.WishListName
                    };

                    // WishListObject stays unset when the entry carried no wish list. Otherwise
                    // the same JSON round trip used by the other wish-list converters turns it
                    // into the model WishList.
                    if (data.WishList != null)
                    {
                        string wishListJson = JsonConvert.SerializeObject(data.WishList);
                        emailed.WishListObject = JsonConvert.DeserializeObject<WishList>(wishListJson);
                    }

                    newWishLists.Add(emailed);
                }

                @event.WishLists = newWishLists;
            }
        }
        #endregion
    }


}
